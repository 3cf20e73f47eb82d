using System;

using AlveNix.Mellalio.Core.Agent;

namespace AlveNix.Mellalio.Tray.Views {
    /// <summary>Provides notification when starting an RDP session.</summary>
    interface IRDPPadView {
        /// <summary>Passes change relay response.</summary>
        void RDPResult(ChangeRelayResponse response, bool useConsoleSession);

        /// <summary>
        /// Raised when the user asks for an RDP session; the result comes back through RDPResult.
        /// </summary>
        event EventHandler StartRDP;
    }
}
