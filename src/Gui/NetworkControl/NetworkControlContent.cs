using System;
using System.Linq;
using AlveNix.Mellalio.Core.Agent.NetworkControl;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views.NetworkControl;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui.NetworkControl
{
    /// <summary>
    /// A network control tool on a node: its settings, Start and Save, and the log of its results.
    /// </summary>
    internal partial class NetworkControlContent : BaseContent, INetworkControlPadView
    {
        private DeviceSettings _settings;

        public NetworkControlContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = ((RemoteToolPadVM)deviceWorkPadVM).RemoteTool + " - " + deviceWorkPadVM.Device.HostName;
            Description = Text;
            Closed += (s, e) => ViewClosed?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<NetworkControlSettingsEventArgs> StartBtnClick;
        public event EventHandler<NetworkControlSettingsEventArgs> SaveSettingsBtnClick;
        public event EventHandler<EventArgs> ViewClosed;

        public long SelectedNetworkNode
        {
            get { return _settings.NodeId; }
        }

        public ConnectUrl ConnectUrl { private get; set; }

        public void Show(DeviceSettings settings)
        {
            _settings = settings;
            configControl.ShowSettings(settings);
        }

        public DeviceSettings GetSettings()
        {
            return new DeviceSettings { NodeId = _settings.NodeId, Setting = configControl.GetSettings() };
        }

        public void UpdateStatus(bool started)
        {
            lblStatus.Text = started ? "Started" : "Stopped";
            if (started) configControl.Start();
            else configControl.Stop();
        }

        public void StartTunnel(bool forceOpenClient = false)
        {
            if (ConnectUrl == null) return;
            LogEvent("Tunnel: " + ConnectUrl.Url);
            if (forceOpenClient || configControl.AutoOpenClient)
                configControl.RunTunnelClient(ConnectUrl, LogEvent);
        }

        public void ClearLogs()
        {
            lstLog.Items.Clear();
        }

        public void LogEvent(string message)
        {
            lstLog.Items.Add(message);
        }

        public string[] GetLogEvents()
        {
            return lstLog.Items.Cast<string>().ToArray();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartBtnClick?.Invoke(this, new NetworkControlSettingsEventArgs(GetSettings()));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveSettingsBtnClick?.Invoke(this, new NetworkControlSettingsEventArgs(GetSettings()));
        }
    }
}
