using System.Collections.Generic;
using System.ComponentModel;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The summary pad; it follows the selected device, shows its audit (or, for a network node,
    /// what the server knows of it) and toggles its favourite flag.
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

        private IDeviceHomePadView HomeView
        {
            get { return (IDeviceHomePadView)View; }
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            HomeView.AuditClicked += (s, e) => Audit();
            HomeView.FavouriteToggled += (s, e) => ToggleFavourite();
            HomeView.SetCloseSensitivity(false);
        }

        /// <summary>
        /// A change of the device's own properties is told as a change of Device as well.
        /// </summary>
        public override void SetActiveDevice(DeviceVM deviceVM)
        {
            if (Device != null) Device.PropertyChanged -= Device_PropertyChanged;
            base.SetActiveDevice(deviceVM);
            if (Device != null) Device.PropertyChanged += Device_PropertyChanged;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Device"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DeviceNotNull"));

            if (View == null || deviceVM == null) return;
            View.Error(null);

            if (deviceVM.Device.DeviceType == DeviceType.NetworkNode)
                HomeView.DisplayNetworkDeviceInformation(deviceVM);
            else
                Audit();
        }

        private void Device_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Device"));
        }

        /// <summary>
        /// Fetches the device's audit; it is shown if the device is still the one selected.
        /// </summary>
        private void Audit()
        {
            var device = Device;
            device.AuditBusy = true;
            HomeView.AuditProgress(true);
            new RemoteMellalioService(device).Request((s, a) =>
            {
                device.AuditBusy = false;
                HomeView.ProgressUICues(false);
                if (a.Error != null)
                    View.Error(a.Error.Message);
                else if (Device == device)
                    HomeView.DisplayDeviceInformation(device, (IEnumerable<AuditFieldValue>)a.Result);
            }, new AuditRequest());
        }

        private void ToggleFavourite()
        {
            var device = Device;
            device.FavouriteBusy = true;
            new RemoteMellalioService(device).Request((s, a) =>
            {
                device.FavouriteBusy = false;
                if (a.Error == null)
                {
                    device.Favourite = (bool)a.Result;
                    Presenter.ShowDevices();
                }
                else
                    HomeView.ToolResult(device.Device, false, a.Error.Message);
            }, new FavouriteRequest { Favourite = !device.Favourite });
        }
    }
}
