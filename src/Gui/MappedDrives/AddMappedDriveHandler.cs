/*
 * Handler shape for events that carry an AddMappedDriveEventArgs with the sender.
 */
namespace AlveNix.Mellalio.Tray.Gui.MappedDrives
{
    internal delegate void AddMappedDriveHandler(object sender, AddMappedDriveEventArgs args);
}
