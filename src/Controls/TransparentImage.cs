using System.Drawing;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls
{
    /// <summary>
    /// Draws an image over whatever lies behind it.
    /// </summary>
    public class TransparentImage : Control
    {
        private Image _image;

        public TransparentImage()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_image != null)
                e.Graphics.DrawImage(_image, ClientRectangle);
            base.OnPaint(e);
        }
    }
}
