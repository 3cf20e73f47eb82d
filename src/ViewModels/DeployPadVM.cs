using System.Collections.Generic;
using System.Linq;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Agent.Deployment;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// Agent deployment from a device: scans its network, keeps the deploy credentials, queues
    /// deploy jobs and follows them.
    /// </summary>
    internal class DeployPadVM : RemoteToolPadVM
    {
        public DeployPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        private IDeployPadView DeployView
        {
            get { return (IDeployPadView)View; }
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            DeployView.Scan += (s, e) =>
            {
                DeployView.BeginDeviceScan();
                Send(new NetworkScanRequest(), null);
            };
            DeployView.ScanCancel += (s, e) => Send(new NetworkScanRequest { Cancel = true }, r => DeployView.CancelScan());
            DeployView.Settings += (s, e) => Send(new DeploySettingsRequest(), r => SaveSettings((DeploySettings)r));
            DeployView.DeployQueue += (s, e) => Send(new DeployRequest { Hosts = e.Hosts.ToList() }, r => DeployView.QueueUpdated());
            DeployView.DeployInfo += (s, e) => Send(new DeployJobsRequest(), r => DeployView.ShowDeployJobs((IEnumerable<DeployJob>)r));
        }

        /// <summary>
        /// A host the device's scan found, or the end of the scan.
        /// </summary>
        public void ScanResult(NetworkResourceFoundArgs args)
        {
            if (args.ScanComplete)
                DeployView.EndDeviceScan();
            else
                DeployView.AddProbedDevice(args.ProbedDevice);
        }

        private void SaveSettings(DeploySettings settings)
        {
            if (DeployView.ShowDeploySettings(settings, false) && DeployView.SettingsNeedSaving)
                Send(new DeploySettingsRequest { Save = DeployView.DeploySettings }, r => DeployView.SettingsUpdated());
            else
                DeployView.SettingsUpdated();
        }

        private void Send(object request, System.Action<object> answered)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error != null)
                    View.Error(a.Error.Message);
                else
                    answered?.Invoke(a.Result);
            }, request);
        }
    }
}
