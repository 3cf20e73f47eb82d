/*
 * Three assistant states; asLoggedIn has value 0 and is the default.
 */
namespace AlveNix.Mellalio.Tray.Gui
{
    public enum AssistantState
    {
        asLoggedIn,
        asLoggedOut,
        asDeviceInfo
    }
}
