/*
 * View contract for network control: it raises start, save and close events, shows and returns
 * device settings, reports started status, starts a tunnel and keeps an event log.
 */
using System;
using AlveNix.Mellalio.Core.Agent.NetworkControl;

namespace AlveNix.Mellalio.Tray.Views.NetworkControl
{
    public interface INetworkControlPadView
    {
        event EventHandler<NetworkControlSettingsEventArgs> StartBtnClick;
        event EventHandler<NetworkControlSettingsEventArgs> SaveSettingsBtnClick;
        event EventHandler<EventArgs> ViewClosed;
        void Show(DeviceSettings settings);
        DeviceSettings GetSettings();
        void UpdateStatus(bool started);
        long SelectedNetworkNode { get; }
        /// <summary>
        /// Write-only: the view exposes no getter for this URL.
        /// </summary>
        ConnectUrl ConnectUrl { set; }
        void StartTunnel(bool forceOpenClient = false);

        void ClearLogs();
        void LogEvent(string message);
        string[] GetLogEvents();
    }
}
