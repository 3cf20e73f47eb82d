using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// A pad for one remote tool on one device.
    /// </summary>
    internal class RemoteToolPadVM : DeviceWorkPadVM
    {
        public RemoteToolPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTool, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, deviceWorkSpaceVM)
        {
            RemoteTool = remoteTool;
        }

        public RemoteTools RemoteTool { get; private set; }
    }
}
