/*
 * Paints a flat button entirely by itself: a vertical gradient inside a border made of nested
 * one-pixel rectangles, centred bold grey text, and a translucent white wash when disabled or
 * hovered. The mouse enter and leave handlers keep the hover flag that OnPaint reads, while resize
 * and layout events force an immediate repaint. All colours are fixed in private fields, and only
 * Enabled and the hover flag choose between them. Any exception during painting is swallowed, so
 * whatever was drawn up to that point stays on screen.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls
{
    public class AEMButton : Button
    {
        /// <summary>
        /// Set on MouseEnter and cleared on MouseLeave; OnPaint reads it through IsMouseOver to
        /// decide on the hover wash.
        /// </summary>
        private bool isMouseOver;
        private System.ComponentModel.IContainer components;

        public bool IsMouseOver
        {
            get { return isMouseOver; }
        }

        private Color normalGradientStart = Color.White;
        private Color normalGradientStop = Color.FromArgb(215, 215, 215);
        private Color highlightGradientStart = Color.White;
        private Color highlightGradientStop = Color.White;
        private Color disabledGradientStart = Color.White;
        private Color disabledGradientStop = Color.FromArgb(215, 215, 215);

        private Color normalBorder = Color.FromArgb(188, 188, 188);
        private Color highlightBorder = Color.FromArgb(188, 188, 188);
        private Color disabledBorder = Color.FromArgb(188, 188, 188);

        public AEMButton()
        {
            InitializeComponent();

            // Flat style makes FlatAppearance.BorderSize the value OnPaint uses as the border
            // thickness in pixels.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 1;

            MouseEnter += AEMImageButton_MouseEnter;
            MouseLeave += AEMImageButton_MouseLeave;
            this.ResizeRedraw = true;
            this.Layout += AEMButton_Layout;
            this.Resize += AEMButton_Resize;
            UseVisualStyleBackColor = false;

            // UserPaint hands all drawing to OnPaint, and AllPaintingInWmPaint with
            // OptimizedDoubleBuffer composes each frame off-screen so the background and the
            // drawing appear together.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        void AEMButton_Resize(object sender, System.EventArgs e)
        {
            // Refresh repaints at once rather than just invalidating, so the gradient and centred
            // text follow the new size immediately.
            Refresh();
        }

        void AEMButton_Layout(object sender, LayoutEventArgs e)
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
            Rectangle rect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
            Graphics g = e.Graphics;

            try
            {
                #region Normal Gradient Colors

                Color gradientStart = normalGradientStart;
                Color gradientStop = normalGradientStop;
                Color border = normalBorder;

                // One pixel unless changed after construction; it drives both the gradient inset
                // and the number of border rings.
                int borderSize = FlatAppearance.BorderSize;

                if (!Enabled)
                {
                    gradientStart = disabledGradientStart;
                    gradientStop = disabledGradientStop;
                    border = disabledBorder;
                }

                #endregion

                // Inset by the border width on every side so the gradient fills only the inside; a
                // 100x30 button with border 1 gives a 98x28 rectangle at (1,1).
                Rectangle borderRectangle = new Rectangle(borderSize, borderSize, rect.Width - 2 * borderSize, rect.Height - 2 * borderSize);

                using (LinearGradientBrush linearGradient = new LinearGradientBrush(borderRectangle, gradientStart, gradientStop, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(linearGradient, borderRectangle);
                }

                #region Border Drawing

                using (Pen borderPen = new Pen(border))
                for (int i = 0; i < borderSize; i++)
                {
                    // One ring per border pixel, each one pixel further in; width and height are
                    // reduced by 1 because the pen also covers the right and bottom pixel, so
                    // border 1 on 100x30 draws a single 99x29 rectangle at (0,0).
                    g.DrawRectangle(borderPen, i, i, rect.Width - 1 - 2 * i, rect.Height - 1 - 2 * i);
                }

                #endregion

                #region Text Drawing

                StringFormat sf = new StringFormat();
                // An ampersand before a letter is drawn as an underlined letter instead of a
                // literal ampersand, and measuring with the same format keeps the size consistent.
                sf.HotkeyPrefix = HotkeyPrefix.Show;

                // The text always uses 12-pixel bold Arial, whatever the control's Font property
                // holds.
                Font textFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

                SizeF textSize = g.MeasureString(Text, textFont, new PointF(0, 0), sf);

                // Centring uses the whole button, also when only part of it is repainted; negative
                // offsets are clamped so oversized text starts at the left or top edge.
                float textX = (rect.Width - textSize.Width) / 2;
                textX = textX < 0 ? 0 : textX;

                float textY = (rect.Height - textSize.Height) / 2;
                textY = textY < 0 ? 0 : textY;

                using (var textBrush = new SolidBrush(Color.FromArgb(79, 79, 79)))
                    g.DrawString(Text, textFont, textBrush, new Point((int)textX, (int)textY), sf);
                textFont.Dispose();
                sf.Dispose();

                #endregion

                // Disabled lays about 70% opaque white (178 of 255) over everything; hovering uses
                // 50 of 255 for a slight lightening. Both cover only the clip rectangle being
                // repainted.
                if (!Enabled)
                {
                    using (var wash = new SolidBrush(Color.FromArgb(178, 255, 255, 255)))
                        g.FillRectangle(wash, e.ClipRectangle);
                }
                else if (IsMouseOver) // Hovering
                {
                    using (var wash = new SolidBrush(Color.FromArgb(50, 255, 255, 255)))
                        g.FillRectangle(wash, e.ClipRectangle);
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
