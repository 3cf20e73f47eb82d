using System;
using AlveNix.Mellalio.Core.Agent.MappedDrives;

namespace AlveNix.Mellalio.Tray.Gui.MappedDrives
{
    /// <summary>
    /// Raised to request removing a mapped drive.
    /// </summary>
    internal delegate void RemoveMappedDriveHandler(object sender, RemoveMappedDriveEventArgs args);

    internal class AddMappedDriveEventArgs : EventArgs
    {
        public CreateNetworkDriveRequest Request { get; set; }
    }

    internal class RemoveMappedDriveEventArgs : EventArgs
    {
        public RemoveNetworkDriveRequest Request { get; set; }
    }
}
