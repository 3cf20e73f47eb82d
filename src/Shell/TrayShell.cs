using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using AlveNix.Mellalio.Tray.Interfaces;

namespace AlveNix.Mellalio.Tray.Shell
{
    /// <summary>
    /// The program's shell: holds the links to the server and passes what the server sends to
    /// the GUI.
    /// </summary>
    internal class TrayShell : IShell
    {
        public TrayShell(StandInServer server)
        {
            Policy = new TrayPolicy { Brand = new UIBrand() };
            RelayManage = server.RelayManage;
            CsLinkManage = server.CsLinkManage;

            server.OnlineStatusChanged += (s, online) => GuiImpl.Instance.OnlineStatusChanged(online);
            server.ChatMessageReceived += (session, message) => GuiImpl.Instance.ChatMessageReceived(session, message);
            server.GuiPolicyChanged += policy => GuiImpl.Instance.GuiPolicyChanged(policy);
            server.CsmRto += args => GuiImpl.Instance.CsmRto(args);
            server.CsmConnectToDevice += args => GuiImpl.Instance.CsmConnectToDevice(args);
            server.CsmNetworkTunnel += args => GuiImpl.Instance.CsmNetworkTunnel(args);
            server.DirectOk += (session, ok) => GuiImpl.Instance.DirectOk(session, ok);
            server.SupportRequestReceived += deviceKey => GuiImpl.Instance.SupportRequestReceived(deviceKey);
            server.RelayRemoved += session => GuiImpl.Instance.RelayRemoved(session);
            server.CmdShell += data => GuiImpl.Instance.CmdShell(data);
            server.NetworkControlLog += args => GuiImpl.Instance.NetworkControlLog(args);
            server.NetworkScanDevice += (session, device, complete) => GuiImpl.Instance.NetworkScanDeviceReceived(new NetworkResourceFoundArgs(device, complete, session));
        }

        public TrayPolicy Policy { get; private set; }

        public RelayManage RelayManage { get; private set; }

        public GuiService CsLinkManage { get; private set; }
    }
}
