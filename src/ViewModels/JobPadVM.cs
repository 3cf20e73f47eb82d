using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The jobs the server offers for a device; runs one on the device and shows its result.
    /// </summary>
    internal class JobPadVM : RemoteToolPadVM
    {
        public JobPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            ((IJobPadView)View).RunJob += JobPadVM_RunJob;
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error == null)
                    ((IJobPadView)View).ShowJobs((IEnumerable<SoftwareJobComponent>)a.Result);
                else
                    View.Error(a.Error.Message);
            }, new JobsRequest());
        }

        internal void JobPadVM_RunJob(object sender, RunJobArgs e)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                ((IJobPadView)View).Response(e.ID, a.Error == null ? (string)a.Result : a.Error.Message);
            }, new RunJobRequest { Id = e.ID, Vars = e.Vars });
        }
    }
}
