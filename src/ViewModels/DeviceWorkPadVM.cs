using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// A pad of the device work space, together with the view that shows it.
    /// </summary>
    internal class DeviceWorkPadVM
    {
        public DeviceWorkPadVM(DeviceBrowserPresenter deviceBrowserPresenter, DeviceWorkSpaceVM deviceWorkSpaceVM)
        {
            Presenter = deviceBrowserPresenter;
            WorkSpace = deviceWorkSpaceVM;
        }

        public DeviceBrowserPresenter Presenter { get; private set; }

        public DeviceWorkSpaceVM WorkSpace { get; private set; }

        public DeviceVM Device { get; private set; }

        public IDeviceWorkPadView View { get; private set; }

        /// <summary>
        /// Binds the view; a closed view takes its pad out of the work space.
        /// </summary>
        public virtual void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            View = deviceWorkPadView;
            View.Closed += (s, e) => WorkSpace.Remove(this);
        }

        public virtual void SetActiveDevice(DeviceVM deviceVM)
        {
            Device = deviceVM;
        }

        public void Show()
        {
            View?.Show();
        }

        public void Hide()
        {
            View?.Hide();
        }
    }
}
