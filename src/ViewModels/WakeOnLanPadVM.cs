using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    internal class WakeOnLanPadVM : RemoteToolPadVM
    {
        public WakeOnLanPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }
    }
}
