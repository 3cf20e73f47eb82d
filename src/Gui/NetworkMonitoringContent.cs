using System;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Common.NetworkMonitoring;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.ViewModels.NetworkMonitoring;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// The devices of a network monitor's SNMP document with their monitors and values; a
    /// monitor's OID can be edited and the document pushed back.
    /// </summary>
    internal partial class NetworkMonitoringContent : BaseContent, INetworkMonitoringPadView
    {
        private SnmpDocumentStruct _document;
        private SnmpDeviceStruct _autoRefreshed;

        public NetworkMonitoringContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = "Network monitoring - " + deviceWorkPadVM.Device.HostName;
            Description = Text;
        }

        private INetworkMonitoringPadVM PadVM
        {
            get { return (INetworkMonitoringPadVM)DeviceWorkPadVM; }
        }

        /// <summary>
        /// While a monitor is being edited, refreshes leave the view alone.
        /// </summary>
        public bool IsViewBusy
        {
            get { return txtOid.Focused; }
        }

        public SnmpDocumentStruct Document
        {
            get { return _document; }
        }

        public void ShowJsonDocument(SnmpDocumentStruct document)
        {
            _document = document;
            tvDocument.BeginUpdate();
            tvDocument.Nodes.Clear();
            foreach (var device in document.Devices)
            {
                var deviceNode = tvDocument.Nodes.Add(device.Name + " (" + device.Address + ")");
                deviceNode.Tag = device;
                foreach (var monitor in device.Monitors)
                    deviceNode.Nodes.Add(new TreeNode(Describe(monitor)) { Tag = monitor });
            }
            tvDocument.ExpandAll();
            tvDocument.EndUpdate();
        }

        /// <summary>
        /// Shows the values of the refreshed document in the monitors shown.
        /// </summary>
        public void RefreshMonitors(SnmpDocumentStruct document)
        {
            foreach (TreeNode deviceNode in tvDocument.Nodes)
            {
                var device = document.Devices.FirstOrDefault(d => d.Name == ((SnmpDeviceStruct)deviceNode.Tag).Name);
                if (device == null) continue;
                foreach (TreeNode monitorNode in deviceNode.Nodes)
                {
                    var shown = (SnmpMonitorStruct)monitorNode.Tag;
                    var monitor = device.Monitors.FirstOrDefault(m => m.Name == shown.Name);
                    if (monitor == null) continue;
                    shown.Value = monitor.Value;
                    monitorNode.Text = Describe(shown);
                }
            }
        }

        private static string Describe(SnmpMonitorStruct monitor)
        {
            return monitor.Name + " [" + monitor.Oid + "]: " + (monitor.Value ?? "-");
        }

        private SnmpDeviceStruct SelectedDevice()
        {
            var node = tvDocument.SelectedNode;
            return node == null ? null : (node.Tag as SnmpDeviceStruct ?? (SnmpDeviceStruct)node.Parent.Tag);
        }

        private void tvDocument_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var monitor = e.Node.Tag as SnmpMonitorStruct;
            txtOid.Text = monitor == null ? string.Empty : monitor.Oid;
            txtOid.Enabled = monitor != null;
            chkAutoRefresh.Checked = false;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            var monitor = tvDocument.SelectedNode?.Tag as SnmpMonitorStruct;
            if (monitor == null) return;
            monitor.Oid = txtOid.Text;
            tvDocument.SelectedNode.Text = Describe(monitor);
        }

        private void btnPush_Click(object sender, EventArgs e)
        {
            PadVM.PushJsonDocument(_document, sender == btnPushSave);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            var device = SelectedDevice();
            if (device != null) PadVM.RefreshDevice(device);
        }

        /// <summary>
        /// Auto refresh runs for the device selected when it was ticked, and stops for that one.
        /// </summary>
        private void chkAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (_autoRefreshed != null)
                PadVM.MonitorAutoRefreshStop(_autoRefreshed);
            _autoRefreshed = chkAutoRefresh.Checked ? SelectedDevice() : null;
            if (_autoRefreshed != null)
                PadVM.MonitorAutoRefreshStart(_autoRefreshed);
        }
    }
}
