/*
 * Event data carrying the device view model that a device-closed notification refers to.
 */
using System;
using AlveNix.Mellalio.Tray.ViewModels;

namespace AlveNix.Mellalio.Tray.Gui
{
    class DeviceClosedEventArgs:EventArgs
    {
        public DeviceClosedEventArgs(DeviceVM deviceVM)
        {
            Device = deviceVM;
        }
        public DeviceVM Device { get; private set; }
    }
}
