using System;

using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;

namespace AlveNix.Mellalio.Tray.Views {
    /// <summary>Provides task manager response as EventArgs.</summary>
    interface ITaskManagerPadView {
        /// <summary>Passes task manager response.</summary>
        void TaskManagerResult(TaskManagerResponse taskManagerResponse, bool initRequest);

        /// <summary>
        /// Raised with the processes the user chose to kill.
        /// </summary>
        event EventHandler<KillProcessArgs> KillProcesses;
        /// <summary>
        /// Raised when a new process snapshot is needed; the result arrives via TaskManagerResult,
        /// whose initRequest flag tells the first load apart from refreshes.
        /// </summary>
        event EventHandler<TaskManagerArgs> TaskManagerResultNeeded;
    }
}
