/*
 * Names the button sets a task dialog can offer.
 */
namespace AlveNix.Mellalio.Tray.Common
{
    public enum TaskDialogButton
    {
        OK,
        Cancel,
        YesNo,
        YesNoCancel,
        YesCancel,
        YesNoRename,
        ContinueCancell
    }
}
