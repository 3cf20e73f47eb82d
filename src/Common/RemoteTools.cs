/*
 * Declares two enumerations of named options. In RemoteTools the first member, none, has value
 * zero, so a default or unassigned RemoteTools variable holds none.
 */
namespace AlveNix.Mellalio.Tray.Common
{
    public enum TunnelArgsType
    {
        Rto,
        Ping,
        Gui,
        ConnectToDevice,
        NetworkTunnel,
    }
    public enum RemoteTools
    {
        none,
        vnc,
        rdp,
        screenshot,
        services,
        cmdshell,
        deploy,
        taskmanager,
        filetransfer,
        registryedit,
        quickjobs,
        eventviewer,
        wakeonlan,
        splashtop,
        mappeddrives,
        networkmonitor,
        customtunnel,
        sshtunnel,
        proxy
    }
}
