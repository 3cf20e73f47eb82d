using System.Windows.Forms;
using System.Drawing;
using AlveNix.Mellalio.Tray.Properties;

namespace AlveNix.Mellalio.Tray.Controls
{
    /// <summary>
    /// Image column whose cells show a spinner image.
    /// </summary>
    public class DataGridViewSpinnerColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// Creates the column with a spinner cell template.
        /// </summary>
        public DataGridViewSpinnerColumn()
        {
            // The template makes every new row in this column use the spinner cell.
            CellTemplate = new DataGridViewSpinnerCell();
        }
    }

    /// <summary>
    /// Image column whose cells show a progress image.
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// Creates the column with a progress cell template.
        /// </summary>
        public DataGridViewProgressColumn()
        {
            // The template makes every new row in this column use the progress cell.
            CellTemplate = new DataGridViewProgressCell();
        }
    }
}
