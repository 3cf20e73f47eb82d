using System.Drawing;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.ViewModels;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// Draws profiles as headings and devices below them; a collapsed profile hides its devices.
    /// </summary>
    internal class DeviceListBox : ListBox
    {
        private bool _profilesExpanded = true;

        internal void ProfileExpanded()
        {
            _profilesExpanded = true;
            RecreateHandle();
        }

        internal void ProfileCollapsed()
        {
            _profilesExpanded = false;
            RecreateHandle();
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            e.ItemHeight = Items[e.Index] is DeviceVM && !_profilesExpanded ? 0 : Font.Height + 8;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Bounds.Height == 0) return;
            e.DrawBackground();
            var item = Items[e.Index];
            var device = item as DeviceVM;
            var font = device == null ? new Font(Font, FontStyle.Bold) : Font;
            var text = device == null ? item.ToString()
                : item + (device.Device.Online ? "" : " (offline)") + (device.Favourite ? " *" : "");
            var left = device == null ? 2 : 16;
            TextRenderer.DrawText(e.Graphics, text, font, new Point(e.Bounds.Left + left, e.Bounds.Top + 4), (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor);
            e.DrawFocusRectangle();
        }
    }
}
