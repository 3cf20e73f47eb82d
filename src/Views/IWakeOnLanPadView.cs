using System;

using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;

namespace AlveNix.Mellalio.Tray.Views {
    /// <summary>Provides network discovery view to control Wake-On-Lan operation.</summary>
    interface IWakeOnLanPadView {
        /// <summary>
        /// Shows the devices found in the given profile as wake-up targets.
        /// </summary>
        void ShowDevices(Profile profile);

        /// <summary>
        /// Raised with the devices the user chose to wake.
        /// </summary>
        event EventHandler<WakeOnLanArgs> OnWakeUp;
    }
}
