/*
 * Direction of a message; Sent has value 0 and is the default.
 */
namespace AlveNix.Mellalio.Tray.Gui
{
    public enum MessageRole
    {
        Sent,
        Received
    }
}
