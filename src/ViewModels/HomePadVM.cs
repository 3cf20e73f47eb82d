using System.ComponentModel;
using AlveNix.Mellalio.Tray.Presenters;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The summary pad; it follows the selected device.
    /// </summary>
    internal class HomePadVM : DeviceWorkPadVM, INotifyPropertyChanged
    {
        public HomePadVM(DeviceBrowserPresenter deviceBrowserPresenter, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, deviceWorkSpaceVM)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool DeviceNotNull
        {
            get { return Device != null; }
        }

        public override void SetActiveDevice(DeviceVM deviceVM)
        {
            base.SetActiveDevice(deviceVM);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Device"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DeviceNotNull"));
        }
    }
}
