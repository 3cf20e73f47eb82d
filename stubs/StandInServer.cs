// Stand-in for the management server and the agents on its devices (a server that commands other
// machines is not rebuilt). Devices come from data/devices.txt. A request sent to a device is
// answered by the handler registered for the request's type; what the server sends on its own is
// raised as events, on the lines a person types on standard input (see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlveNix.Mellalio.Core.Agent.Deployment;
using AlveNix.Mellalio.Core.Agent.FileManagement;
using AlveNix.Mellalio.Core.Agent.MappedDrives;
using AlveNix.Mellalio.Core.Tray;
using WindowsAgent;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private readonly Dictionary<Type, Func<Device, object, object>> _handlers = new Dictionary<Type, Func<Device, object, object>>();

        public StandInServer(string dataFolder)
        {
            DataFolder = dataFolder;
            Devices = new List<Device>();
            foreach (var line in File.ReadAllLines(Path.Combine(dataFolder, "devices.txt")))
            {
                if (line.Length == 0 || line[0] == '#') continue;
                var f = line.Split('|');
                Devices.Add(new Device
                {
                    Id = long.Parse(f[0]),
                    HostName = f[1] == "." ? Environment.MachineName : f[1],
                    Profile = f[2],
                    InternalIpAddress = f[3],
                    DeviceType = (DeviceType)Enum.Parse(typeof(DeviceType), f[4]),
                    IsNetworkMonitor = f[4] == "NetworkNode",
                    OsType = (deviceOsType)Enum.Parse(typeof(deviceOsType), f[5]),
                    Favourite = f[6] == "yes",
                    Online = f[7] == "yes",
                    DeviceKey = long.Parse(f[8]),
                    DeviceSession = "session-" + f[0],
                    Description = f[9]
                });
            }
            Online = true;
            RelayManage = new RelayManage(this);
            CsLinkManage = new GuiService(this);
            Handle<ScreenShotRequest>(TakeScreenShot);
            Handle<TreeItemRequest>((device, request) => request.ItemType == TreeItemType.Registry ? BrowseRegistry(request) : BrowseFiles(device, request));
            Handle<ValidateFileNameRequest>(ValidateFileNames);
            Handle<FileManagementRequest>(ManageFiles);
            Handle<CreateDirectoryRequest>(ManageFiles);
            Handle<RenameRequest>(ManageFiles);
            Handle<DeleteRequest>(ManageFiles);
            Handle<CompositeFileManagementRequest>(ManageFilesTogether);
            Handle<RegistryEditRequest>(EditRegistry);
            Handle<AuditRequest>(Audit);
            Handle<Agent.NetworkControl.NetworkControlSettingsRequest>(NetworkControlSettings);
            Handle<Agent.NetworkControl.NetworkControlStartRequest>(StartNetworkControl);
            Handle<Common.NetworkMonitoring.SnmpDocumentRequest>(SnmpDocument);
            Handle<Common.NetworkMonitoring.SnmpRefreshRequest>(SnmpRefresh);
            Handle<VncSessionRequest>((device, request) => VncSessionOf(device));
            Handle<JobsRequest>(ListJobs);
            Handle<RunJobRequest>(RunJob);
            Handle<WakeOnLanRequest>(WakeOnLan);
            Handle<NetworkScanRequest>(Scan);
            Handle<DeploySettingsRequest>(DeploySettingsOf);
            Handle<DeployRequest>(Deploy);
            Handle<DeployJobsRequest>(DeployJobsOf);
            Handle<LogicalDisksRequest>(ListLogicalDisks);
            Handle<NetworkDrivesRequest>(ListNetworkDrives);
            Handle<CheckCredentialsRequest>(CheckCredentials);
            Handle<CreateNetworkDriveRequest>(CreateNetworkDrive);
            Handle<RemoveNetworkDriveRequest>(RemoveNetworkDrive);
            Handle<TaskManagerRequest>(ReadTaskManager);
            Handle<KillProcessRequest>(KillProcesses);
            Handle<CmdShellRequest>(RunShellCommand);
            Handle<CmdShellCompletionRequest>(CompleteShellName);
            Handle<FavouriteRequest>(SetFavourite);
            Handle<EventLogListRequest>(ListEventLogs);
            Handle<EventLogRequest>(ReadEventLog);
            Handle<ServicesRequest>(ListServices);
            Handle<ServiceStatusRequest>(ChangeServiceStatus);
            Handle<ServiceStartModeRequest>(ChangeServiceStartMode);
        }

        public string DataFolder { get; }

        public List<Device> Devices { get; }

        public bool Online { get; private set; }

        public RelayManage RelayManage { get; }

        public GuiService CsLinkManage { get; }

        public event EventHandler<bool> OnlineStatusChanged;
        public event Action<string, ChatMessage> ChatMessageReceived;
        public event Action<GuiPolicy> GuiPolicyChanged;
        public event Action<TunnelAgentArgs> CsmRto;
        public event Action<TunnelAgentArgs> CsmConnectToDevice;
        public event Action<TunnelAgentArgs> CsmNetworkTunnel;
        public event Action<string, bool> DirectOk;
        public event Action<string> SupportRequestReceived;
        public event Action<string> RelayRemoved;
        public event Action<CmdShellData> CmdShell;
        public event Action<TaskEventArgs> NetworkControlLog;

        public IEnumerable<Profile> Profiles
        {
            get
            {
                return Devices.GroupBy(d => d.Profile).Select(g =>
                {
                    var profile = new Profile { Name = g.Key };
                    profile.Devices.AddRange(g);
                    return profile;
                });
            }
        }

        private readonly Dictionary<long, VncSession> _vncSessions = new Dictionary<long, VncSession>();

        /// <summary>
        /// The VNC server state of a device: a Windows agent has the mirror driver installed,
        /// not yet active.
        /// </summary>
        public VncSession VncSessionOf(Device device)
        {
            VncSession session;
            if (!_vncSessions.TryGetValue(device.Id, out session))
                _vncSessions[device.Id] = session = new VncSession { MirrorDriverInstalled = device.OsType == deviceOsType.Windows, MirrorDriverActiveVerified = true };
            return session;
        }

        public Device FindDevice(long id)
        {
            return Devices.Single(d => d.Id == id);
        }

        /// <summary>
        /// Lets the handler for one request type answer requests sent to devices.
        /// </summary>
        public void Handle<TRequest>(Func<Device, TRequest, object> handler)
        {
            _handlers[typeof(TRequest)] = (device, request) => handler(device, (TRequest)request);
        }

        /// <summary>
        /// Sends one request to the agent of a device and returns its answer; throws when the
        /// server or the device cannot be reached, or the agent refuses the request.
        /// </summary>
        public object Request(long deviceId, object request)
        {
            var device = Reach(deviceId);
            Func<Device, object, object> handler;
            if (!_handlers.TryGetValue(request.GetType(), out handler))
                throw new NotSupportedException("The agent does not handle " + request.GetType().Name + ".");
            return handler(device, request);
        }

        /// <summary>
        /// The device, when the server and the device can be reached; else throws.
        /// </summary>
        public Device Reach(long deviceId)
        {
            if (!Online) throw new InvalidOperationException("The server cannot be reached.");
            var device = FindDevice(deviceId);
            if (!device.Online) throw new InvalidOperationException(device.HostName + " is offline.");
            return device;
        }

        public void SetOnline(bool online)
        {
            Online = online;
            OnlineStatusChanged?.Invoke(this, online);
        }

        /// <summary>
        /// Reads one command per line until the reader ends; see README for the lines.
        /// </summary>
        public void ReadCommands(TextReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                try
                {
                    Execute(line);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Carries out one command line: the server sends the event it names.
        /// </summary>
        public void Execute(string line)
        {
            var words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            var device = words.Length > 1 && words[0] != "policy" ? FindDevice(long.Parse(words[1])) : null;
            switch (words[0])
            {
                case "online": SetOnline(true); break;
                case "offline": SetOnline(false); break;
                case "chat": ChatMessageReceived?.Invoke(device.DeviceSession, new ChatMessage { Text = words.Length > 2 ? words[2] : "", UserName = "user@" + device.HostName }); break;
                case "policy": GuiPolicyChanged?.Invoke(new GuiPolicy { OnDemand = words.Length > 1 && words[1] == "ondemand" }); break;
                case "rto": CsmRto?.Invoke(Tunnel(device, words.Length > 2 && words[2] == "rdp" ? Communications.CommsTypeEnum.Rdp : Communications.CommsTypeEnum.VNC)); break;
                case "connect": CsmConnectToDevice?.Invoke(Tunnel(device, Communications.CommsTypeEnum.Rdp)); DirectOk?.Invoke(device.DeviceSession, true); break;
                case "tunnel": CsmNetworkTunnel?.Invoke(NetworkTunnel(device, words.Length > 2 ? words[2] : "ssh")); break;
                case "support": SupportRequestReceived?.Invoke(device.DeviceKey.ToString()); break;
                case "relayremoved": RelayManage.Remove(device.DeviceSession); RelayRemoved?.Invoke(device.DeviceSession); break;
                default: throw new ArgumentException("Unknown command: " + words[0]);
            }
        }

        private static TunnelAgentArgs Tunnel(Device device, Communications.CommsTypeEnum commsType)
        {
            return new TunnelAgentArgs { DeviceId = device.Id, DeviceSession = device.DeviceSession, CommsType = commsType };
        }

        /// <summary>
        /// A network tunnel to the node (ssh, telnet or http) through a relay link opened for it.
        /// </summary>
        private TunnelAgentArgs NetworkTunnel(Device node, string type)
        {
            var commsType = type == "ssh" ? Communications.CommsTypeEnum.Ssh : type == "http" ? Communications.CommsTypeEnum.Http : Communications.CommsTypeEnum.Custom;
            var link = RelayManage.AddListeningRelayLink(commsType, node.Id, type == "ssh" ? 22 : type == "http" ? 80 : 23, "127.0.0.1", "");
            if (!link.Successful) throw new InvalidOperationException(link.Message);
            var args = Tunnel(node, commsType);
            args.ConnectUrl = new NetworkControl.ConnectUrl { Type = type, Port = link.ListenPort, Url = type + "://127.0.0.1:" + link.ListenPort + "/" };
            return args;
        }

        internal void RaiseCmdShell(CmdShellData data)
        {
            CmdShell?.Invoke(data);
        }

        internal void RaiseNetworkControlLog(TaskEventArgs args)
        {
            NetworkControlLog?.Invoke(args);
        }
    }

    /// <summary>
    /// The server's link to the program.
    /// </summary>
    public static class CoreLink
    {
        public static StandInServer Server { get; private set; }

        public static void Connect(StandInServer server)
        {
            Server = server;
        }

        public static object Request(long deviceId, object request)
        {
            return Server.Request(deviceId, request);
        }
    }
}
