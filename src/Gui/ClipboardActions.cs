/*
 * Clipboard action kinds; None, value 0, is what an unset field holds.
 */
namespace AlveNix.Mellalio.Tray.Gui
{
    public enum ClipboardActions
    {
        None,
        Copy, 
        Cut
    }
}
