using System.Collections.Generic;
using System.Windows.Forms;
using AlveNix.Mellalio.Common.NetworkMonitoring;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels.NetworkMonitoring
{
    /// <summary>
    /// The SNMP document of a network monitor: its devices and their monitors, refreshed on
    /// request or every few seconds, edited and pushed back.
    /// </summary>
    internal class NetworkMonitoringPadVM : RemoteToolPadVM, INetworkMonitoringPadVM
    {
        private readonly Dictionary<string, Timer> _autoRefresh = new Dictionary<string, Timer>();

        public NetworkMonitoringPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        private INetworkMonitoringPadView MonitoringView
        {
            get { return (INetworkMonitoringPadView)View; }
        }

        private NetworkMonitoringService Service
        {
            get { return new NetworkMonitoringService(Device); }
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            View.Closed += (s, e) =>
            {
                foreach (var timer in _autoRefresh.Values) timer.Dispose();
            };
            Service.FetchJsonDocument((s, a) =>
            {
                if (a.Error == null)
                    ShowJsonDocument((SnmpDocumentStruct)a.Result);
                else
                    View.Error(a.Error.Message);
            });
        }

        public void ShowJsonDocument(SnmpDocumentStruct document)
        {
            MonitoringView.ShowJsonDocument(document);
        }

        /// <summary>
        /// Refreshes the device every two seconds, except while the view is busy.
        /// </summary>
        public void MonitorAutoRefreshStart(SnmpDeviceStruct device)
        {
            if (_autoRefresh.ContainsKey(device.Name)) return;
            var timer = new Timer { Interval = 2000 };
            timer.Tick += (s, e) =>
            {
                if (!MonitoringView.IsDisposed && !MonitoringView.IsViewBusy)
                    RefreshDevice(device);
            };
            _autoRefresh[device.Name] = timer;
            timer.Start();
        }

        public void MonitorAutoRefreshStop(SnmpDeviceStruct device)
        {
            Timer timer;
            if (_autoRefresh.TryGetValue(device.Name, out timer))
            {
                timer.Dispose();
                _autoRefresh.Remove(device.Name);
            }
        }

        public void PushJsonDocument(SnmpDocumentStruct document, bool saveToCSM)
        {
            Service.PushJsonDocument((s, a) =>
            {
                if (a.Error == null)
                    ShowJsonDocument((SnmpDocumentStruct)a.Result);
                else
                    View.Error(a.Error.Message);
            }, document, saveToCSM);
        }

        public void RefreshDevice(SnmpDeviceStruct device)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error != null)
                    View.Error(a.Error.Message);
                else if (!MonitoringView.IsDisposed)
                    MonitoringView.RefreshMonitors((SnmpDocumentStruct)a.Result);
            }, new SnmpRefreshRequest { DeviceName = device.Name });
        }
    }
}
