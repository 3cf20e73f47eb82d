using System.Collections.Generic;
using System.ComponentModel;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.ActivityTracking;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// A managed device as the device list and the pads show it.
    /// </summary>
    internal class DeviceVM : INotifyPropertyChanged
    {
        private bool _connected;
        private bool _auditBusy;
        private bool _favouriteBusy;

        public DeviceVM(Device device)
        {
            Device = device;
            ActivityTracker = new ActivityTracker();
            CustomFields = new Dictionary<string, string>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Device Device { get; private set; }

        public string HostName
        {
            get { return Device.HostName; }
        }

        public ActivityTracker ActivityTracker { get; private set; }

        /// <summary>
        /// The device's custom fields, by name, as its audit reports them.
        /// </summary>
        public Dictionary<string, string> CustomFields { get; private set; }

        public bool Connected
        {
            get { return _connected; }
            set { _connected = value; OnPropertyChanged("Connected"); }
        }

        public bool AuditBusy
        {
            get { return _auditBusy; }
            set { _auditBusy = value; OnPropertyChanged("AuditBusy"); OnPropertyChanged("NotAuditBusy"); }
        }

        public bool NotAuditBusy
        {
            get { return !_auditBusy; }
        }

        public bool Favourite
        {
            get { return Device.Favourite; }
            set { Device.Favourite = value; OnPropertyChanged("Favourite"); OnPropertyChanged("NotFavourite"); }
        }

        public bool NotFavourite
        {
            get { return !Device.Favourite; }
        }

        public bool FavouriteBusy
        {
            get { return _favouriteBusy; }
            set { _favouriteBusy = value; OnPropertyChanged("FavouriteBusy"); }
        }

        public override string ToString()
        {
            return HostName;
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
