using System;
using System.Collections.Generic;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.ViewModels;

namespace AlveNix.Mellalio.Tray.Views
{
    /// <summary>
    /// The device browser: the list of devices and profiles, and the pads opened on them.
    /// </summary>
    interface IDeviceBrowserView
    {
        void ShowDevices(IEnumerable<object> devicesAndProfiles);
        void WorkPadAdded(DeviceWorkPadVM deviceWorkPadVM);
        DeviceVM SelectedDevice { get; set; }
        event EventHandler SelectedDeviceChanged;
        event EventHandler<RemoteToolActivatedArgs> RemoteToolActivated;
    }
}
