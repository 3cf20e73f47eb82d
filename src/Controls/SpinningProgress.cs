using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls
{
    /// <summary>
    /// A ring of twelve segments; while enabled, the active colour runs round it.
    /// </summary>
    public class SpinningProgress : Control
    {
        private readonly Timer _timer = new Timer { Interval = 80 };

        public SpinningProgress()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            InactiveSegmentColour = Color.FromArgb(192, 192, 192);
            ActiveSegmentColour = Color.FromArgb(96, 96, 96);
            BehindTransistionSegmentIsActive = true;
            _timer.Tick += (s, e) =>
            {
                TransistionSegment = (TransistionSegment + 1) % 12;
                if (TransistionSegment == 0) BehindTransistionSegmentIsActive = !BehindTransistionSegmentIsActive;
                Invalidate();
            };
        }

        public Color InactiveSegmentColour { get; set; }

        public Color ActiveSegmentColour { get; set; }

        /// <summary>
        /// The segment changing colour now (0 to 11).
        /// </summary>
        public int TransistionSegment { get; set; }

        /// <summary>
        /// Whether the segments before the changing one have the active colour.
        /// </summary>
        public bool BehindTransistionSegmentIsActive { get; set; }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            _timer.Enabled = Enabled;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            var inner = new Rectangle(Width * 7 / 30, Height * 7 / 30, Width - Width * 14 / 30, Height - Height * 14 / 30);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            for (var i = 0; i < 12; i++)
            {
                using (var path = new GraphicsPath())
                {
                    path.AddArc(bounds, i * 30 - 90, 25);
                    path.Reverse();
                    path.AddArc(inner, i * 30 - 90, 25);
                    var active = i < TransistionSegment ? BehindTransistionSegmentIsActive : !BehindTransistionSegmentIsActive;
                    using (var brush = new SolidBrush(i == TransistionSegment ? Color.Gray : active ? ActiveSegmentColour : InactiveSegmentColour))
                        e.Graphics.FillPath(brush, path);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
