using System;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Agent.NetworkControl;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;
using AlveNix.Mellalio.Tray.Views.NetworkControl;

namespace AlveNix.Mellalio.Tray.ViewModels.NetworkControl
{
    /// <summary>
    /// One network control tool (SNMP get, SNMP walk or ping) on a node: its settings are kept
    /// with the server, Start runs it, and its results arrive in the pad's log.
    /// </summary>
    internal class NetworkControlPadVM : RemoteToolPadVM
    {
        private readonly DeviceVM _node;

        public NetworkControlPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM, DeviceVM deviceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
            _node = deviceVM;
        }

        private INetworkControlPadView ControlView
        {
            get { return (INetworkControlPadView)View; }
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            ControlView.StartBtnClick += (s, e) =>
            {
                ControlView.ClearLogs();
                ControlView.UpdateStatus(true);
                Send(new NetworkControlStartRequest { Settings = e.Settings }, null);
            };
            ControlView.SaveSettingsBtnClick += (s, e) => Send(new NetworkControlSettingsRequest { NodeId = _node.Device.Id, ControlType = RemoteTool.ToString(), Save = e.Settings }, r => ControlView.LogEvent("Settings saved."));
            Send(new NetworkControlSettingsRequest { NodeId = _node.Device.Id, ControlType = RemoteTool.ToString() }, r => ControlView.Show((DeviceSettings)r));
        }

        /// <summary>
        /// A line the node's tool wrote, sent by the server; the last line of a run stops it.
        /// </summary>
        public void Log(TaskEventArgs args)
        {
            ControlView.LogEvent(args.Message);
            if (args.Finished)
                ControlView.UpdateStatus(false);
        }

        private void Send(object request, Action<object> answered)
        {
            new RemoteMellalioService(_node).Request((s, a) =>
            {
                if (a.Error != null)
                {
                    ControlView.LogEvent("Failed: " + a.Error.Message);
                    ControlView.UpdateStatus(false);
                }
                else
                {
                    answered?.Invoke(a.Result);
                }
            }, request);
        }
    }
}
