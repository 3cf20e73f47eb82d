using System.Drawing;

namespace AlveNix.Mellalio.Tray.Common
{
    /// <summary>
    /// The look shared by the program's windows.
    /// </summary>
    public static class LookAndFeel
    {
        public static Font UIFont
        {
            get { return SystemFonts.MessageBoxFont; }
        }
    }
}
