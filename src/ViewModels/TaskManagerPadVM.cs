using System.Linq;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The processes and load of a device, read whenever the view asks; ends processes on request.
    /// </summary>
    internal class TaskManagerPadVM : RemoteToolPadVM
    {
        private bool _initRequest = true;

        public TaskManagerPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            ((ITaskManagerPadView)View).TaskManagerResultNeeded += TaskManagerPadVM_TaskManagerResultNeeded;
            ((ITaskManagerPadView)View).KillProcesses += TaskManagerPadVM_KillProcesses;
        }

        internal void TaskManagerPadVM_TaskManagerResultNeeded(object sender, TaskManagerArgs e)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error != null)
                {
                    View.Error(a.Error.Message);
                    return;
                }
                ((ITaskManagerPadView)View).TaskManagerResult((TaskManagerResponse)a.Result, _initRequest);
                _initRequest = false;
            }, new TaskManagerRequest { CpuLastReading = e.CpuLastReading, MemoryLastReading = e.MemoryLastReading, DiskLastReading = e.DiskLastReading });
        }

        internal void TaskManagerPadVM_KillProcesses(object sender, KillProcessArgs e)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error != null)
                    View.Error(a.Error.Message);
            }, new KillProcessRequest { ProcessIds = e.Processes.ToList() });
        }
    }
}
