using System;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// The devices of a profile, online or not; the ticked ones are woken.
    /// </summary>
    internal partial class WakeOnLanContent : BaseContent, IWakeOnLanPadView
    {
        public WakeOnLanContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = "Wake-on-LAN - " + deviceWorkPadVM.Device.HostName;
            Description = Text;
        }

        public event EventHandler<WakeOnLanArgs> OnWakeUp;

        public void ShowDevices(Profile profile)
        {
            lstDevices.Items.Clear();
            foreach (var device in profile.Devices)
                lstDevices.Items.Add(new ListViewItem(new[] { device.HostName, device.Online ? "Online" : "Offline" }) { Tag = device });
        }

        private void btnWake_Click(object sender, EventArgs e)
        {
            var ids = lstDevices.CheckedItems.Cast<ListViewItem>().Select(i => ((Device)i.Tag).Id).ToList();
            if (ids.Count > 0)
                OnWakeUp?.Invoke(this, new WakeOnLanArgs(ids));
        }
    }
}
