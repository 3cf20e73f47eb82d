using System;
using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Agent.Deployment;
using AlveNix.Mellalio.Core;
using AlveNix.Mellalio.Tray.Core;

namespace AlveNix.Mellalio.Tray.Views
{
    /// <summary>
    /// Contract for the deployment view. User actions reach the presenter through its events, and
    /// the presenter pushes settings, probed devices, deploy jobs and queue or settings changes
    /// back through its methods. Probed devices can arrive as a whole list or one at a time through
    /// AddProbedDevice.
    /// </summary>
    interface IDeployPadView
    {
        /// <summary>
        /// Set the deploy settings to show
        /// </summary>
        DeploySettings DeploySettings { get; set; }
        /// <summary>
        /// Returns a bool, and the flag controls whether the user is told when settings are
        /// missing.
        /// </summary>
        bool ShowDeploySettings(DeploySettings deploySettings, bool notifyUserIfMissing);
        void ShowProbedDevices(List<ProbedDevice> probedDevices);
        void BeginDeviceScan();
        void AddProbedDevice(ProbedDevice probedDevice);
        void EndDeviceScan();
        void CancelScan();
        void ShowDeployJobs(IEnumerable<DeployJob> deployJobs);
        void QueueUpdated();
        void SettingsUpdated();
        /// <summary>
        /// Both the view and its caller can read and set this, so either side can mark settings as
        /// needing a save.
        /// </summary>
        bool SettingsNeedSaving { get; set; }
        event EventHandler DeployInfo;
        event EventHandler Scan;
        event EventHandler ScanCancel;
        event EventHandler Settings;
        event EventHandler<DeployArgs> DeployQueue;
        /// <summary>
        /// Used to notify when the deploy settings have been updated (wizard)
        /// </summary>
        event EventHandler<DeploySettingsArgs> SettingsUpdate;
    }
}
