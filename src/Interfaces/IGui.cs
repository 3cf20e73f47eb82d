using System.Drawing;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;

namespace AlveNix.Mellalio.Tray.Interfaces
{
    /// <summary>
    /// The GUI as the shell sees it: the main window, the chat windows, and the server's events.
    /// </summary>
    internal interface IGui
    {
        ClientLoginSession LoginSession { get; set; }
        Form MainForm { get; }
        IShell Shell { get; set; }
        Point Position { get; }

        void Show(bool bringToFront);
        void Close();
        void CsmRto(TunnelAgentArgs tunnelArgs);
        void CsmNetworkTunnel(TunnelAgentArgs tunnelArgs);
        void CsmConnectToDevice(TunnelAgentArgs tunnelArgs);
        void DirectOk(string deviceSessionId, bool ok);
        void OnlineStatusChanged(bool online);
        void CmdShell(CmdShellData cmdShellData);
        void RelayRemoved(string deviceSession);
        void ReEnableRemoteDesktop(string deviceSession);
        void LocalLoopbackDied(TaskEventArgs tea);
        void ProxyLoopbackDied(TaskEventArgs tea);
        void NetworkControlLog(TaskEventArgs tea);
        void ChatMessageReceived(string deviceSession, ChatMessage chatMessage);
        Control GetControl();
        void GuiPolicyChanged(GuiPolicy policy);
        void SupportRequestReceived(string deviceKey);
        void NetworkScanDeviceReceived(NetworkResourceFoundArgs args);
    }
}
