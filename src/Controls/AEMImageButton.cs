/*
 * Paints an image-only flat button. The image is Image or, when that is null, BackgroundImage, and
 * OnPaint draws nothing if both are null. Public colour properties give gradient and border
 * colours for normal, hovered and disabled states, and OnPaint picks one set from Enabled and the
 * hover flag kept by the mouse enter and leave handlers. The image is drawn as a centred square no
 * larger than the client area or the image, then washed with translucent white when disabled or
 * hovered. Resize and layout force immediate repaints, and exceptions while painting are
 * swallowed.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls
{
    public class AEMImageButton : Button
    {
        /// <summary>
        /// Set on MouseEnter and cleared on MouseLeave; OnPaint uses it to choose the highlight
        /// colours and the hover wash.
        /// </summary>
        private bool isMouseOver;
        private System.ComponentModel.IContainer components;

        #region Gradient Colors

        /// <summary>
        /// Every default is white, so unless the properties are set the fill and border look the
        /// same in all three states.
        /// </summary>
        private Color normalGradientStart = Color.White;
        private Color normalGradientStop = Color.White;
        private Color highlightGradientStart = Color.White;
        private Color highlightGradientStop = Color.White;
        private Color disabledGradientStart = Color.White;
        private Color disabledGradientStop = Color.White;

        private Color normalBorder = Color.White;
        private Color highlightBorder = Color.White;
        private Color disabledBorder = Color.White;

        #endregion
        #region Accessors
        /// <summary>
        /// The setters only store the colour and trigger no repaint, so a change shows at the next
        /// paint.
        /// </summary>
        public Color NormalGradientStart
        {
            get { return normalGradientStart; }
            set { normalGradientStart = value; }
        }

        public Color NormalGradientStop
        {
            get { return normalGradientStop; }
            set { normalGradientStop = value; }
        }

        public Color HighlightGradientStart
        {
            get { return highlightGradientStart; }
            set { highlightGradientStart = value; }
        }

        public Color HighlightGradientStop
        {
            get { return highlightGradientStop; }
            set { highlightGradientStop = value; }
        }

        public Color DisabledGradientStart
        {
            get { return disabledGradientStart; }
            set { disabledGradientStart = value; }
        }

        public Color DisabledGradientStop
        {
            get { return disabledGradientStop; }
            set { disabledGradientStop = value; }
        }

        public Color NormalBorder
        {
            get { return normalBorder; }
            set { normalBorder = value; }
        }

        public Color HighlightBorder
        {
            get { return highlightBorder; }
            set { highlightBorder = value; }
        }

        public Color DisabledBorder
        {
            get { return disabledBorder; }
            set { disabledBorder = value; }
        }

        /// <summary>
        /// Read-only; only the mouse enter and leave handlers change the value.
        /// </summary>
        public bool IsMouseOver
        {
            get { return isMouseOver; }
        }

        #endregion

        public AEMImageButton()
        {
            InitializeComponent();

            FlatStyle = FlatStyle.Flat;
            // With a zero border no rings are drawn and the gradient covers the whole client area.
            FlatAppearance.BorderSize = 0;

            MouseEnter += AEMImageButton_MouseEnter;
            MouseLeave += AEMImageButton_MouseLeave;
            this.ResizeRedraw = true;
            this.Layout += AEMImageButton_Layout;
            this.Resize += AEMImageButton_Resize;

            // Prevents the button from flickering
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.FixedWidth | ControlStyles.FixedHeight |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        void AEMImageButton_Resize(object sender, System.EventArgs e)
        {
            Refresh();
        }

        void AEMImageButton_Layout(object sender, LayoutEventArgs e)
        {
            Refresh();
        }

        void AEMImageButton_MouseLeave(object sender, System.EventArgs e)
        {
            isMouseOver = false;
        }

        void AEMImageButton_MouseEnter(object sender, System.EventArgs e)
        {
            isMouseOver = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Image wins over BackgroundImage when both are set.
            Image image = (Image == null ? BackgroundImage : Image);
            Rectangle rect = ClientRectangle;
            Graphics g = e.Graphics;

            try
            {
                if (image == null)
                {
                    // Returning inside the try skips the fill, border and wash, so an imageless
                    // button gets no custom drawing.
                    return;
                }

                #region Normal Gradient Colors

                Color gradientStart = normalGradientStart;
                Color gradientStop = normalGradientStop;
                Color border = normalBorder;

                int borderSize = FlatAppearance.BorderSize;

                if (!Enabled)
                {
                    gradientStart = disabledGradientStart;
                    gradientStop = disabledGradientStop;
                    border = disabledBorder;
                }
                else if (IsMouseOver)
                {
                    // Disabled is checked first, so highlight colours apply only to an enabled
                    // button under the mouse.
                    gradientStart = highlightGradientStart;
                    gradientStop = highlightGradientStop;
                    border = highlightBorder;
                }

                #endregion

                // Inset by the border width on each side; a 40x30 button with border 2 gives a
                // 36x26 fill at (2,2).
                Rectangle borderRectangle = new Rectangle(borderSize, borderSize, rect.Width - 2 * borderSize, rect.Height - 2 * borderSize);

                using (LinearGradientBrush linearGradient = new LinearGradientBrush(borderRectangle, gradientStart, gradientStop, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(linearGradient, borderRectangle);
                }

                #region Border Drawing

                using (Pen borderPen = new Pen(border))
                for (int i = 0; i < borderSize; i++)
                {
                    // One ring per border pixel, each shrinking by 2 and shifting in by 1; the -1
                    // keeps the pen's right and bottom edge inside the control.
                    g.DrawRectangle(borderPen, i, i, rect.Width - 1 - 2 * i, rect.Height - 1 - 2 * i);
                }

                #endregion

                // Starts from the shorter client side, then caps at the image's width and height
                // so the image is never enlarged; a 40x30 button with a 24x16 image yields 30,
                // then 24, then 16, placed at (12,7).
                int graphicSize = rect.Width > rect.Height ? rect.Height : rect.Width;
                if (graphicSize > image.Width) graphicSize = image.Width;
                if (graphicSize > image.Height) graphicSize = image.Height;

                int graphicX = (rect.Width - graphicSize) / 2;
                int graphicY = (rect.Height - graphicSize) / 2;

                // Evita que o desenho da imagem fique colado no botão
                if (graphicSize == rect.Width || graphicSize == rect.Height)
                {
                    // Shrinks by the border plus one pixel on each side and shifts inward by the
                    // same amount; a 30x30 button with border 0 and a 32x32 image goes from size
                    // 30 at (0,0) to 28 at (1,1).
                    graphicSize -= 2 * (borderSize + 1);
                    graphicX += borderSize + 1;
                    graphicY += borderSize + 1;
                }

                // The whole image is scaled into the square, so a non-square image is stretched to
                // equal width and height.
                g.DrawImage(image, new Rectangle(graphicX, graphicY, graphicSize, graphicSize),
                    new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);

                if (!Enabled)
                {
                    // Both washes cover the full client area; disabled uses 178 of 255 white,
                    // hovering 50 of 255.
                    using (var wash = new SolidBrush(Color.FromArgb(178, 255, 255, 255)))
                        g.FillRectangle(wash, new Rectangle(0, 0, rect.Width, rect.Height));
                }
                else if (IsMouseOver) // Hovering
                {
                    using (var wash = new SolidBrush(Color.FromArgb(50, 255, 255, 255)))
                        g.FillRectangle(wash, new Rectangle(0, 0, rect.Width, rect.Height));
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Releases the container made by InitializeComponent before the base button disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
