using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    internal class RegistryPadVM : RemoteToolPadVM
    {
        public RegistryPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }
    }
}
