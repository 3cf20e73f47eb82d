using System;
using AlveNix.Mellalio.Core.Agent.NetworkControl;

namespace AlveNix.Mellalio.Tray.Views.NetworkControl
{
    public class NetworkControlSettingsEventArgs : EventArgs
    {
        public NetworkControlSettingsEventArgs(DeviceSettings settings)
        {
            Settings = settings;
        }

        public DeviceSettings Settings { get; private set; }
    }
}
