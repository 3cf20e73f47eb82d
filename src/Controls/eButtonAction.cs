/*
 * PRESSED is 1, so FOCUS, MOUSEOVER and ENABLED are 2 to 4.
 */
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls
{
    public enum eButtonAction
    {
        PRESSED = 1,
        FOCUS,
        MOUSEOVER,
        ENABLED
    }
}
