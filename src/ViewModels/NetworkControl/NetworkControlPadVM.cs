using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;

namespace AlveNix.Mellalio.Tray.ViewModels.NetworkControl
{
    internal class NetworkControlPadVM : RemoteToolPadVM
    {
        public NetworkControlPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM, DeviceVM deviceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }
    }
}
