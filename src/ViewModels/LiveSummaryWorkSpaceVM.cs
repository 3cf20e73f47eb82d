using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The live summary of the selected device.
    /// </summary>
    internal class LiveSummaryWorkSpaceVM : DeviceWorkSpaceVM
    {
        public LiveSummaryWorkSpaceVM(DeviceBrowserPresenter deviceBrowserPresenter, IDeviceBrowserView view)
            : base(deviceBrowserPresenter, view)
        {
            LiveSummaryPadVM = new DeviceWorkPadVM(deviceBrowserPresenter, this);
        }

        public DeviceWorkPadVM LiveSummaryPadVM { get; private set; }

        public override void Show(DeviceVM device)
        {
            LiveSummaryPadVM.SetActiveDevice(device);
            base.Show(device);
        }
    }
}
