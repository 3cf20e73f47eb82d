using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The document work space: the tool pads of each device, and the pads that follow the
    /// selected device (summary) or stand for this machine's user (apps, tickets).
    /// </summary>
    internal class MainWorkSpaceVM : DeviceWorkSpaceVM
    {
        public MainWorkSpaceVM(DeviceBrowserPresenter deviceBrowserPresenter, IDeviceBrowserView view)
            : base(deviceBrowserPresenter, view)
        {
            HomePad = new HomePadVM(deviceBrowserPresenter, this);
            MyAppsPad = new MyAppsPadVM(deviceBrowserPresenter, this);
            MyTicketsPad = new DeviceWorkPadVM(deviceBrowserPresenter, this);
        }

        public HomePadVM HomePad { get; private set; }

        public MyAppsPadVM MyAppsPad { get; private set; }

        public DeviceWorkPadVM MyTicketsPad { get; private set; }

        public override void Show(DeviceVM device)
        {
            HomePad.SetActiveDevice(device);
            base.Show(device);
        }
    }
}
