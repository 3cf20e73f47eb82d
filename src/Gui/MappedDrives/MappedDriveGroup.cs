/*
 * Holds a username and that user's network drives; the list starts empty and stays mutable, though
 * the property itself cannot be reassigned.
 */
using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent.MappedDrives;

namespace AlveNix.Mellalio.Tray.Gui.MappedDrives
{
    public sealed class MappedDriveGroup
    {
        public MappedDriveGroup(string username)
        {
            Username = username;
            Drives = new List<NetworkDrive>();
        }

        public string Username { get; private set; }

        public List<NetworkDrive> Drives { get; private set; }
    }
}
