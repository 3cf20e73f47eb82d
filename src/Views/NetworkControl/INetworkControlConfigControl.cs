/*
 * Contract for a network-control settings control: it shows and returns settings, starts and
 * stops, and runs a tunnel client.
 */
using System;
using AlveNix.Mellalio.Core.Agent.NetworkControl;

namespace AlveNix.Mellalio.Tray.Views.NetworkControl
{
    public interface INetworkControlConfigControl
    {
        void ShowSettings(DeviceSettings s);
        ControlTypeSetting GetSettings();
        void Start();
        void Stop();
        void RunTunnelClient(ConnectUrl connectUrl, Action<string> log);
        bool AutoOpenClient { get; }
    }
}
