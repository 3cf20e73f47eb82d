using System;
using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;

namespace AlveNix.Mellalio.Tray.Views
{
    /// <summary>
    /// Job view that lists software job components, takes a result string per job id, and raises
    /// RunJob.
    /// </summary>
    interface IJobPadView
    {
        void ShowJobs(IEnumerable<SoftwareJobComponent> jobs);
        void Response(string id, string result);
        event EventHandler<RunJobArgs> RunJob;
    }
}
