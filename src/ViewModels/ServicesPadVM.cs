using System.Collections.Generic;
using System.ComponentModel;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;
using WindowsAgent;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The services of a device: lists them, and sends each status or startup type change to the
    /// device's agent, then shows the service as the agent reports it.
    /// </summary>
    internal class ServicesPadVM : RemoteToolPadVM
    {
        public ServicesPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            ((IServicesPadView)View).ServiceStatusChanged += ServicesPadVM_ServiceStatusChanged;
            ((IServicesPadView)View).ServicePropertyChanged += ServicesPadVM_ServicePropertyChanged;

            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error == null)
                    ((IServicesPadView)View).DisplayServiceInformation((IEnumerable<ServiceInfoData>)a.Result);
                else
                    View.Error(a.Error.Message);
            }, new ServicesRequest());
        }

        internal void ServicesPadVM_ServiceStatusChanged(object sender, ServiceStatusArgs e)
        {
            ((IServicesPadView)View).DisplayProgress(true, e.Service, e.Status);
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                ((IServicesPadView)View).DisplayProgress(false, e.Service, e.Status);
                Refresh(s, a);
            }, new ServiceStatusRequest { ServiceName = e.Service.ServiceName, Status = e.Status });
        }

        internal void ServicesPadVM_ServicePropertyChanged(object sender, ServicePropertyArgs e)
        {
            new RemoteMellalioService(Device).Request(Refresh, new ServiceStartModeRequest { ServiceName = e.Service.ServiceName, StartMode = e.Property });
        }

        /// <summary>
        /// Shows the one service the agent reported, or the agent's failure.
        /// </summary>
        private void Refresh(object sender, RunWorkerCompletedEventArgs a)
        {
            if (a.Error == null)
                ((IServicesPadView)View).DisplayServiceInformation(new[] { (ServiceInfoData)a.Result });
            else
                View.Error(a.Error.Message);
        }
    }
}
