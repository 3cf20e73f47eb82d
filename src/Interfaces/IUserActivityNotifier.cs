using System;

namespace AlveNix.Mellalio.Tray.Interfaces
{
    /// <summary>
    /// Tells when the user works in a window, so that idle time can be measured.
    /// </summary>
    interface IUserActivityNotifier
    {
        event EventHandler UserActivityEvent;
    }
}
