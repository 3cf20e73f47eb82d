using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The apps offered to this machine's user, run here through the local agent.
    /// </summary>
    internal class MyAppsPadVM : DeviceWorkPadVM
    {
        public MyAppsPadVM(DeviceBrowserPresenter deviceBrowserPresenter, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, deviceWorkSpaceVM)
        {
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            var view = (IMyAppsPadView)View;
            view.RunOfflineJob += (s, e) => MellalioServiceConnection.GuiService.RunOfflineJob(e.SoftwareJob);
            view.UpdateExecutionStatus += (s, e) => view.UpdateUIExecutionProgress(MellalioServiceConnection.GuiService.RunningOfflineJob);
            view.ShowApps(MellalioServiceConnection.GuiService.GetOfflineJobs());
        }
    }
}
