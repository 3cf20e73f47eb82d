using System.Drawing;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls
{
    /// <summary>
    /// A text box that shows a hint while it is empty.
    /// </summary>
    public class WatermarkTextBox : WatermarkBox
    {
        public string WatermarkText
        {
            get { return Watermark; }
            set { Watermark = value; }
        }

        public bool IsWatermarkBold { get; set; }
    }

    /// <summary>
    /// A combo box that shows a hint while it is empty.
    /// </summary>
    public class WatermarkComboBox : ComboBox
    {
        private string _watermarkText;

        public string WatermarkText
        {
            get { return _watermarkText; }
            set { _watermarkText = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0xF && Text.Length == 0 && !string.IsNullOrEmpty(_watermarkText) && !Focused)
            {
                using (var g = CreateGraphics())
                    TextRenderer.DrawText(g, _watermarkText, Font, new Point(3, 3), SystemColors.GrayText);
            }
        }
    }
}
