using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Communications;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Core.Windows;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Extensions;
using AlveNix.Mellalio.Tray.Gui.MappedDrives;
using AlveNix.Mellalio.Tray.Gui.NetworkControl;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.ViewModels.NetworkControl;
using AlveNix.Mellalio.Tray.ViewModels.NetworkMonitoring;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// The main window: the managed devices on the left, the tools opened on them docked as
    /// documents on the right.
    /// </summary>
    internal partial class DeviceForm : Form, IDeviceBrowserView
    {
        public DeviceForm()
        {
            InitializeComponent();
            dockPanel.Theme = new PlainTheme();
            AddTool("Screenshot", new RemoteToolActivatedArgs(RemoteTools.ScreenShot));
            AddTool("Task manager", new RemoteToolActivatedArgs(RemoteTools.TaskManager));
            AddTool("Services", new RemoteToolActivatedArgs(RemoteTools.ServiceManager));
            AddTool("VNC", new VNCToolActivatedArgs(RemoteTools.VNC, false));
            AddTool("VNC (view only)", new VNCToolActivatedArgs(RemoteTools.VNC, true));
            AddTool("RDP", new RDPToolActivatedArgs(RemoteTools.RDP, false));
            AddTool("RDP (console session)", new RDPToolActivatedArgs(RemoteTools.RDP, true));
            AddTool("Command shell", new RemoteToolActivatedArgs(RemoteTools.Command));
            AddTool("Deploy", new RemoteToolActivatedArgs(RemoteTools.Deploy));
            AddTool("File transfer", new RemoteToolActivatedArgs(RemoteTools.FileTransfer));
            AddTool("Registry", new RemoteToolActivatedArgs(RemoteTools.RegistryBrowser));
            AddTool("Jobs", new RemoteToolActivatedArgs(RemoteTools.JobManager));
            AddTool("Event log", new RemoteToolActivatedArgs(RemoteTools.EventLog));
            AddTool("Wake-on-LAN", new RemoteToolActivatedArgs(RemoteTools.WakeOnLan));
            AddTool("Mapped drives", new RemoteToolActivatedArgs(RemoteTools.MappedDrives));
            AddTool("Network monitoring", new RemoteToolActivatedArgs(RemoteTools.NetworkMonitoring));
            AddTool("SNMP get", new RemoteToolActivatedArgs(RemoteTools.SnmpGet));
            AddTool("SNMP walk", new RemoteToolActivatedArgs(RemoteTools.SnmpWalk));
            AddTool("Ping", new RemoteToolActivatedArgs(RemoteTools.Ping));
            deviceList.Control.SelectedIndexChanged += (s, e) =>
            {
                if (deviceList.SelectedItem is DeviceVM) SelectedDeviceChanged?.Invoke(this, EventArgs.Empty);
            };
            Presenter = new DeviceBrowserPresenter(this);
            Presenter.LoadDevices();
        }

        public event EventHandler SelectedDeviceChanged;
        public event EventHandler<RemoteToolActivatedArgs> RemoteToolActivated;

        public DeviceBrowserPresenter Presenter { get; private set; }

        public DeviceListControl DeviceList
        {
            get { return deviceList; }
        }

        public string StatusText
        {
            get { return lblStatus.Text + " " + lblPolicy.Text; }
        }

        public DeviceVM SelectedDevice
        {
            get { return deviceList.SelectedItem as DeviceVM; }
            set { deviceList.SelectedItem = value; }
        }

        /// <summary>
        /// The pads docked in the window.
        /// </summary>
        public IEnumerable<BaseContent> Pads
        {
            get { return dockPanel.Contents.OfType<BaseContent>(); }
        }

        /// <summary>
        /// Lists the devices and profiles; the selected device stays selected.
        /// </summary>
        public void ShowDevices(IEnumerable<object> devicesAndProfiles)
        {
            var selected = deviceList.SelectedItem;
            deviceList.Items.Clear();
            deviceList.Items.AddRange(devicesAndProfiles.ToArray());
            if (selected != null) deviceList.SelectedItem = selected;
        }

        /// <summary>
        /// Opens a tool on the selected device.
        /// </summary>
        public void ActivateTool(RemoteToolActivatedArgs args)
        {
            RemoteToolActivated?.Invoke(this, args);
        }

        /// <summary>
        /// Creates the view of a new pad; a pad with no view of its own stays without one.
        /// </summary>
        public void WorkPadAdded(DeviceWorkPadVM deviceWorkPadVM)
        {
            BaseContent view = null;
            if (deviceWorkPadVM is HomePadVM)
                view = new RemoteHomeContent((HomePadVM)deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is MyAppsPadVM)
                view = new MyAppsContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is JobPadVM)
                view = new JobContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is WakeOnLanPadVM)
                view = new WakeOnLanContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is ScreenShotPadVM)
                view = new ScreenShotContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is EventLogPadVM)
                view = new EventLogContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is TaskManagerPadVM)
                view = new TaskManagerContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is CmdShellPadVM)
                view = new CmdShellContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is MappedDrivesPadVM)
                view = new RemoteMappedDrivesContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is DeployPadVM)
                view = new RemoteDeployContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is RDPPadVM)
                view = new RdpContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is VNCPadVM)
                view = new VncContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is FileTransferPadVM)
                view = new FileTransferContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is NetworkMonitoringPadVM)
                view = new NetworkMonitoringContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is NetworkControlPadVM)
                view = new NetworkControlContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is ServicesPadVM)
                view = new RemoteServicesContent(deviceWorkPadVM, dockPanel);
            else if (deviceWorkPadVM is RegistryPadVM)
                view = new RemoteRegistryContent(deviceWorkPadVM, dockPanel);
            if (view != null)
                deviceWorkPadVM.InitializeView(view);
            // The summary follows the selected device and the apps are this machine's: both are
            // always shown.
            if (view is RemoteHomeContent || view is MyAppsContent)
                view.Show();
        }

        /// <summary>
        /// Opens the remote takeover (RDP or VNC, as asked) on the device CSM names.
        /// </summary>
        public void CsmRto(TunnelAgentArgs tunnelArgs)
        {
            SelectedDevice = Presenter.Devices.FirstOrDefault(d => d.Device.Id == tunnelArgs.DeviceId);
            ActivateTool(new RemoteToolActivatedArgs(tunnelArgs.CommsType == CommsTypeEnum.Rdp ? RemoteTools.RDP : RemoteTools.VNC, true));
        }

        /// <summary>
        /// Opens network control on the node CSM names, and the tunnel's client on its link.
        /// </summary>
        public void CsmNetworkTunnel(TunnelAgentArgs tunnelArgs)
        {
            SelectedDevice = Presenter.Devices.FirstOrDefault(d => d.Device.Id == tunnelArgs.DeviceId);
            var args = new RemoteToolActivatedArgs(RemoteTools.SnmpGet, true);
            ActivateTool(args);
            var pad = Pads.OfType<NetworkControlContent>().FirstOrDefault(p => p.DeviceWorkPadVM.Device == SelectedDevice && ((RemoteToolPadVM)p.DeviceWorkPadVM).RemoteTool == args.RemoteTool);
            if (pad == null) return;
            pad.ConnectUrl = tunnelArgs.ConnectUrl;
            pad.StartTunnel(args.IsFromCsm);
        }

        public void CsmConnectToDevice(TunnelAgentArgs tunnelArgs)
        {
            SelectedDevice = Presenter.Devices.FirstOrDefault(d => d.Device.Id == tunnelArgs.DeviceId);
            if (SelectedDevice != null) SelectedDevice.Connected = true;
        }

        public void DirectOk(string deviceSessionId, bool ok)
        {
            var device = Presenter.Devices.WithSession(deviceSessionId);
            if (device != null) device.Connected = ok;
        }

        public void OnlineStatusChanged(bool online)
        {
            lblStatus.Text = online ? "Online" : "Offline";
        }

        /// <summary>
        /// Hands the output of a device's shell to that device's command shell pad.
        /// </summary>
        public void CmdShell(CmdShellData cmdShellData)
        {
            var pad = Presenter.WorkSpace.Main.OfType<CmdShellPadVM>().FirstOrDefault(p => p.Device.Device.DeviceSession == cmdShellData.DeviceSession);
            if (pad != null) pad.ShowOutput(cmdShellData);
        }

        /// <summary>
        /// The relay of a device session went away: its remote takeover sessions end.
        /// </summary>
        public void RelayRemoved(string deviceSession)
        {
            foreach (var pad in Pads.OfType<RtoContent>().Where(p => p.DeviceWorkPadVM.Device.Device.DeviceSession == deviceSession && p.ProtocolReady).ToList())
                pad.Protocol.Disconnect();
        }

        public void ReEnableRemoteDesktop(string deviceSession)
        {
            RelayRemoved(deviceSession);
        }

        public void LocalLoopbackDied(TaskEventArgs tea)
        {
            RelayRemoved(tea.DeviceSession);
        }

        public void ProxyLoopbackDied(TaskEventArgs tea)
        {
            RelayRemoved(tea.DeviceSession);
        }

        /// <summary>
        /// Hands what a node's network control tool wrote to that tool's pad on the node.
        /// </summary>
        public void NetworkControlLog(TaskEventArgs tea)
        {
            foreach (var pad in Presenter.WorkSpace.Main.OfType<NetworkControlPadVM>().Where(p => p.Device.Device.DeviceSession == tea.DeviceSession && p.RemoteTool.ToString() == tea.ControlType).ToList())
                pad.Log(tea);
        }

        /// <summary>
        /// The window has no place for chat, so a chat window takes every message.
        /// </summary>
        public bool ChatMessageReceived(string deviceSession, ChatMessage chatMessage)
        {
            return false;
        }

        public void GuiPolicyChanged(GuiPolicy policy)
        {
            lblPolicy.Text = policy.OnDemand ? "On-demand policy: remote access requests are refused" : string.Empty;
        }

        /// <summary>
        /// Selects the device whose user asks for support, and says so.
        /// </summary>
        public void SupportRequestReceived(string deviceKey)
        {
            SelectedDevice = Presenter.Devices.FirstOrDefault(d => d.Device.DeviceKey.ToString() == deviceKey);
            if (SelectedDevice != null) lblStatus.Text = "The user of " + SelectedDevice.HostName + " asks for support";
        }

        /// <summary>
        /// Hands what a device's scan found to that device's deploy pad.
        /// </summary>
        public void NetworkScanDeviceReceived(NetworkResourceFoundArgs args)
        {
            var pad = Presenter.WorkSpace.Main.OfType<DeployPadVM>().FirstOrDefault(p => p.Device.Device.DeviceSession == args.SessionId);
            if (pad != null) pad.ScanResult(args);
        }

        private void AddTool(string text, RemoteToolActivatedArgs args)
        {
            mnuTools.DropDownItems.Add(text, null, (s, e) => ActivateTool(args));
        }
    }
}
