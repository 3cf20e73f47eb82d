using System;

using AlveNix.Mellalio.Core.Agent;

namespace AlveNix.Mellalio.Tray.Views {
    /// <summary>Provides notification when starting a VNC session.</summary>
    interface IVNCPadView {
        /// <summary>Passes change relay response.</summary>
        void VNCResult(ChangeRelayResponse response, bool viewOnly);
        /// <summary>
        /// Raised to ask for the mirror driver status of the remote side.
        /// </summary>
        event EventHandler MirrorDriverStatus;

        /// <summary>
        /// Passes details of the current VNC session to the view.
        /// </summary>
        void SessionInformation(VncSession session);
    }
}
