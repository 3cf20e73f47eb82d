/*
 * Paints a DataGridView cell that shows a ring of twelve arc segments when its bool value is true,
 * and only the base image cell otherwise. The formatted value is always a shared 1x1 bitmap, so
 * the base paint contributes the background but no image of its own. Each Progress call moves a
 * transition segment one step around the ring; after a full lap the colours before and after that
 * segment swap, so the ring alternately fills and empties. Progress does not invalidate the cell,
 * so the caller must trigger a repaint to show each step.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls {
    internal class DataGridViewSpinnerCell : DataGridViewImageCell {
        private static Image emptyImage;
        /// <summary>
        /// Decides whether segments before the transition one are drawn dark or light.
        /// </summary>
        private bool _behindIsActive = true;
        /// <summary>
        /// Segment shapes are cached per cell and rebuilt only when _bounds changes.
        /// </summary>
        private GraphicsPath[] segmentPaths = new GraphicsPath[12];
        private static Color _inactiveColour = Color.FromArgb(192, 192, 192);
        private static Color _activeColour = Color.FromArgb(96, 96, 96);
        private static Color _transistionColour = Color.FromArgb(158, 158, 158);
        private int _transitionSegment = 0;
        private Rectangle? _bounds = null;

        static DataGridViewSpinnerCell(){
            emptyImage = new Bitmap(1, 1, PixelFormat.Format32bppArgb);

        }
        public DataGridViewSpinnerCell(){
            this.ValueType = typeof(bool);
        }
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context){
           return emptyImage;
        }
        /// <summary>
        /// Steps 0 through 11; stepping past 11 wraps to 0 and flips _behindIsActive, and a value
        /// of -1 restarts at 0.
        /// </summary>
        private void IncrementTransisionSegment(){
            if (this._transitionSegment == 11) {
                this._transitionSegment = 0;
                this._behindIsActive = !this._behindIsActive;
            }else if (this._transitionSegment == -1) {
                this._transitionSegment = 0;
            }else {
                this._transitionSegment++;
            }
        }
        private void CalculateSegments(int left, int top, int width, int height){
            var bounds = new Rectangle(left, top, width, height);
            // Inner ellipse inset by 7/30 of the size on each side; a 30x30 cell gives an inner
            // rectangle offset by 7 with size 16x16.
            var innerpath = new Rectangle(left + width * 7 / 30, top + height * 7 / 30, width - width * 14 / 30, height - height * 14 / 30);
            if(!_bounds.HasValue || _bounds.Value!=bounds){
                _bounds = bounds;
                for (int i = 0; i < 12; i++) {
                    segmentPaths[i]?.Dispose();
                    segmentPaths[i] = new GraphicsPath();
                    // Segment i starts at i*30 degrees measured from -90 and sweeps 25 degrees,
                    // leaving a 5-degree gap before the next segment.
                    segmentPaths[i].AddArc(bounds, i * 30 - 90, 25);
                    // Reversing the outer arc makes the path run out along one edge, back along
                    // the inner arc and close to the start, so each segment is filled as a curved
                    // band.
                    segmentPaths[i].Reverse();
                    segmentPaths[i].AddArc(innerpath, i * 30 - 90, 25);

                }
            }
        }
        public void Progress(){
            this.IncrementTransisionSegment();

        }
        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts){
            // The error icon is masked out of the base paint.
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ErrorIcon);
            if (value != null && (bool)value) {
                CalculateSegments(cellBounds.Left, cellBounds.Top,
                                   cellBounds.Width, cellBounds.Height);

                // Anti-aliasing is switched on only for the segments and reset to None afterwards
                // on the shared Graphics.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (SolidBrush transition = new SolidBrush(_transistionColour), active = new SolidBrush(_activeColour), inactive = new SolidBrush(_inactiveColour))
                for(int i=0;i<12;i++){
                    if(i==this._transitionSegment){
                        g.FillPath(transition, this.segmentPaths[i]);
                    }else if (i < this._transitionSegment) {
                        if (this._behindIsActive) {
                            g.FillPath(active, this.segmentPaths[i]);
                        }else {
                            g.FillPath(inactive, this.segmentPaths[i]);
                        }
                    }else {
                        if (this._behindIsActive) {
                            g.FillPath(inactive, this.segmentPaths[i]);
                        }else {
                            g.FillPath(active, this.segmentPaths[i]);
                        }
                    }
                }
                g.SmoothingMode = SmoothingMode.None;
            }
        }
    }
}
