using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    internal class ServicesPadVM : RemoteToolPadVM
    {
        public ServicesPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }
    }
}
