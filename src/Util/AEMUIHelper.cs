using System.Drawing;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Util
{
    /// <summary>
    /// The colours and control settings the pads share.
    /// </summary>
    internal static class AEMUIHelper
    {
        public static readonly Color Grey102 = Color.FromArgb(102, 102, 102);
        public static readonly Color Grey235 = Color.FromArgb(235, 235, 235);
        public static readonly Color DarkGreyMenuItemsTextColor = Color.FromArgb(64, 64, 64);
        public static readonly Color LightGreyMenuBackgroundColor = Color.FromArgb(245, 245, 245);

        /// <summary>
        /// Draws grid header cells flat, in the menu background colour.
        /// </summary>
        public static void GridViewCustom_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1) return;
            using (var brush = new SolidBrush(LightGreyMenuBackgroundColor))
                e.Graphics.FillRectangle(brush, e.CellBounds);
            e.PaintContent(e.CellBounds);
            e.Handled = true;
        }

        public static void SetOptionsOnToolStripMenuItems(ToolStripMenuItem item, Color backColor, Color foreColor)
        {
            item.BackColor = backColor;
            item.ForeColor = foreColor;
        }

        /// <summary>
        /// The title labels of the device summary: white on the blue header line.
        /// </summary>
        public static void SetAEMDeviceSummaryTitleLabels(Label description, Label descriptionValue, Label version, Label versionValue)
        {
            foreach (var label in new[] { description, descriptionValue, version, versionValue })
            {
                label.ForeColor = Color.White;
                label.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Flat buttons with the given border colour and size.
        /// </summary>
        public static void SetFlatAppearance(Button[] buttons, Color borderColor, int borderSize)
        {
            foreach (var button in buttons)
            {
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderColor = borderColor;
                button.FlatAppearance.BorderSize = borderSize;
            }
        }

        /// <summary>
        /// Renders context menus flat, in the menu colours.
        /// </summary>
        public class AEMRenderer : ToolStripProfessionalRenderer
        {
        }
    }
}
