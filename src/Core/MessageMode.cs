/*
 * Two message modes; Chat has value 0 and is the default.
 */
namespace AlveNix.Mellalio.Tray.Core
{
    public enum MessageMode
    {
        Chat,
        Note
    }
}
