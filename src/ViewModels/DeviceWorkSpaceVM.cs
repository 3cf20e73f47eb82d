using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The device pads of a work space; only the pads of the shown device are visible.
    /// </summary>
    internal class DeviceWorkSpaceVM : IEnumerable<DeviceWorkPadVM>
    {
        private readonly List<DeviceWorkPadVM> _pads = new List<DeviceWorkPadVM>();

        public DeviceWorkSpaceVM(DeviceBrowserPresenter deviceBrowserPresenter, IDeviceBrowserView view)
        {
            Presenter = deviceBrowserPresenter;
            View = view;
        }

        public DeviceBrowserPresenter Presenter { get; private set; }

        public IDeviceBrowserView View { get; private set; }

        public void Add(DeviceWorkPadVM deviceWorkPadVM)
        {
            _pads.Add(deviceWorkPadVM);
        }

        public void Remove(DeviceWorkPadVM deviceWorkPadVM)
        {
            _pads.Remove(deviceWorkPadVM);
        }

        /// <summary>
        /// Shows the pads of the device and hides the others.
        /// </summary>
        public virtual void Show(DeviceVM device)
        {
            foreach (var pad in _pads.ToList())
            {
                if (pad.Device == device)
                    pad.Show();
                else
                    pad.Hide();
            }
        }

        public IEnumerator<DeviceWorkPadVM> GetEnumerator()
        {
            return _pads.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
