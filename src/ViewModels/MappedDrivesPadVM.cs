using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    internal class MappedDrivesPadVM : RemoteToolPadVM
    {
        public MappedDrivesPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }
    }
}
