using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;

namespace AlveNix.Mellalio.Tray.Interfaces
{
    /// <summary>
    /// The program's shell: its policy and its links to the server.
    /// </summary>
    internal interface IShell
    {
        TrayPolicy Policy { get; }
        RelayManage RelayManage { get; }
        GuiService CsLinkManage { get; }
    }
}
