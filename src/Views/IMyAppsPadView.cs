/*
 * View contract for an apps list: it shows software job components, takes the currently executing
 * component's id, and raises status and offline-run events.
 */
using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent;
using System;
using AlveNix.Mellalio.Tray.Core;

namespace AlveNix.Mellalio.Tray.Views {
    interface IMyAppsPadView {
        /// <summary>Displays new list of applications.</summary>
        void ShowApps(IEnumerable<SoftwareJobComponent> apps);

        void UpdateUIExecutionProgress(string currentCompId);

        event EventHandler UpdateExecutionStatus;

        event EventHandler<RunOfflineJobArgs> RunOfflineJob;
    }
}
