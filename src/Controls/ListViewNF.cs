using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls
{
    /// <summary>
    /// A list view that does not flicker while it is filled.
    /// </summary>
    public class ListViewNF : ListView
    {
        public ListViewNF()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
