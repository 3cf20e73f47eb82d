using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls {
    /// <summary>
    /// Image cell that draws its value (0 to 100) as a progress bar.
    /// </summary>
    internal class DataGridViewProgressCell : DataGridViewImageCell {
        private static Image emptyImage = new Bitmap(1, 1, PixelFormat.Format32bppArgb);

        public DataGridViewProgressCell(){
            this.ValueType = typeof(int);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context){
            return emptyImage;
        }

        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts){
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ErrorIcon);
            if (value is int) {
                var bar = new Rectangle(cellBounds.Left + 2, cellBounds.Top + 4, cellBounds.Width - 5, cellBounds.Height - 9);
                g.DrawRectangle(SystemPens.ControlDark, bar);
                g.FillRectangle(SystemBrushes.Highlight, bar.Left + 1, bar.Top + 1, (bar.Width - 1) * (int)value / 100, bar.Height - 1);
            }
        }
    }
}
