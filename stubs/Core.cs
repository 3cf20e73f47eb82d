// Stand-in for the maker's Core library (AlveNix.Mellalio.Core.*, WindowsAgent): the data types
// the program exchanges with the server and the devices' agents. They carry data only.
using System;
using System.Collections.Generic;
using AlveNix.Mellalio.Core.Communications;

namespace AlveNix.Mellalio.Core.Communications
{
    public enum CommsTypeEnum
    {
        Rdp,
        VNC,
        Ssh,
        Http,
        Custom
    }
}

namespace AlveNix.Mellalio.Core.Tray
{
    /// <summary>
    /// The tools a person can open on a device.
    /// </summary>
    public enum RemoteTools
    {
        ScreenShot,
        TaskManager,
        ServiceManager,
        VNC,
        RDP,
        Command,
        Deploy,
        FileTransfer,
        RegistryBrowser,
        JobManager,
        EventLog,
        WakeOnLan,
        MappedDrives,
        NetworkMonitoring,
        SnmpGet,
        SnmpWalk,
        Ping
    }

    /// <summary>
    /// What the server allows the GUI to do; with OnDemand, remote-access requests are dropped.
    /// </summary>
    public class GuiPolicy
    {
        public bool OnDemand { get; set; }
    }

    public class ClientLoginSession
    {
    }

    /// <summary>
    /// The policy the shell runs under: for now only the brand it shows.
    /// </summary>
    public class TrayPolicy
    {
        public AlveNix.Mellalio.Core.Agent.UIBrand Brand { get; set; }
    }
}

namespace AlveNix.Mellalio.Core.Agent
{
    public enum deviceOsType
    {
        Windows,
        MacOSX,
        Linux
    }

    public enum DeviceType
    {
        Desktop,
        NetworkNode
    }

    /// <summary>
    /// A managed device as the server lists it.
    /// </summary>
    public class Device
    {
        public long Id { get; set; }
        public long DeviceKey { get; set; }
        public string DeviceSession { get; set; }
        public string HostName { get; set; }
        public string Description { get; set; }
        public string Profile { get; set; }
        public string InternalIpAddress { get; set; }
        public DeviceType DeviceType { get; set; }
        public bool IsNetworkMonitor { get; set; }
        public bool Favourite { get; set; }
        public bool Online { get; set; }
        public deviceOsType OsType { get; set; }
    }

    public class Profile
    {
        public string Name { get; set; }
        public List<Device> Devices { get; } = new List<Device>();
    }

    public class UIBrand
    {
        public System.Drawing.Icon PrimaryIcon { get; set; }
        public string ProductShortNameText { get; set; }
        public string CompanySupportUrlText { get; set; }
        public System.Drawing.Icon MellalioDeployIcon { get; set; }
    }

    public class ChatMessage
    {
        public string Text { get; set; }
        public string UserName { get; set; }
    }

    public class CmdShellData
    {
        public string DeviceSession { get; set; }
        public string Text { get; set; }
    }

    public class TunnelAgentArgs
    {
        public string DeviceSession { get; set; }
        public long DeviceId { get; set; }
        public CommsTypeEnum CommsType { get; set; }

        /// <summary>
        /// For a network tunnel: the relay link opened for the node.
        /// </summary>
        public Agent.NetworkControl.ConnectUrl ConnectUrl { get; set; }
    }

    public class TaskEventArgs : EventArgs
    {
        public string DeviceSession { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// The network control tool that wrote the line, and whether its run ended with it.
        /// </summary>
        public string ControlType { get; set; }
        public bool Finished { get; set; }
    }

    public class ChangeRelayResponse
    {
        public ChangeRelayResponse(string message, int listenPort, bool successful, string password, bool promptForCredentials)
        {
            Message = message;
            ListenPort = listenPort;
            Successful = successful;
            Password = password;
            PromptForCredentials = promptForCredentials;
        }

        public string Message { get; }
        public int ListenPort { get; }
        public bool Successful { get; }
        public string Password { get; }
        public bool PromptForCredentials { get; }
    }

    public class VncSessionRequest
    {
    }

    public class VncSession
    {
        public bool MirrorDriverInstalled { get; set; }
        public bool MirrorDriverActive { get; set; }
        public bool MirrorDriverActiveVerified { get; set; }
    }

    public class TaskManagerRequest
    {
        public DateTime CpuLastReading { get; set; }
        public DateTime MemoryLastReading { get; set; }
        public DateTime DiskLastReading { get; set; }
    }

    public class ProcessData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public long Memory { get; set; }
    }

    /// <summary>
    /// The device's processes and its load when the readings were taken.
    /// </summary>
    public class TaskManagerResponse
    {
        public List<ProcessData> Processes { get; set; }
        public DateTime ReadingTime { get; set; }
        public double CpuPercent { get; set; }
        public long MemoryUsed { get; set; }
        public long MemoryTotal { get; set; }
    }

    public class KillProcessRequest
    {
        public List<int> ProcessIds { get; set; }
    }

    /// <summary>
    /// A command line for the device's shell; its output comes back as CmdShellData.
    /// </summary>
    public class CmdShellRequest
    {
        public string DeviceSession { get; set; }
        public string Command { get; set; }
    }

    /// <summary>
    /// Asks which names in the shell's folder start with Prefix (folders only unless Files).
    /// </summary>
    public class CmdShellCompletionRequest
    {
        public string DeviceSession { get; set; }
        public string Prefix { get; set; }
        public bool Files { get; set; }
    }

    /// <summary>
    /// A job (or an app) the server offers: its command line takes {parameter} values.
    /// </summary>
    public class SoftwareJobComponent
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string CommandLine { get; set; }
        public List<string> Parameters { get; set; }
    }

    public class JobsRequest
    {
    }

    public class RunJobRequest
    {
        public string Id { get; set; }
        public Dictionary<string, string> Vars { get; set; }
    }

    public class WakeOnLanRequest
    {
        public List<long> DeviceIds { get; set; }
    }

    public enum TreeItemType
    {
        FileSystem,
        Registry
    }

    public class TreeItemRequest
    {
        public TreeItemType ItemType { get; set; }
        public string Path { get; set; }
        public bool IncludeEntries { get; set; }
    }

    public interface ITreeItemNode
    {
        string Name { get; }
        bool ContainsNodes { get; }
    }

    /// <summary>
    /// A file or folder of a device; Path is the device's path, with / between folders.
    /// </summary>
    public class FileSystemItem : ITreeItemNode
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public bool IsDirectory { get; set; }
        public bool ContainsNodes { get; set; }
        public long Size { get; set; }
    }

    public class RegistryKeyNode : ITreeItemNode
    {
        public string Name { get; set; }
        public bool ContainsNodes { get; set; }
    }

    public class RegistryItemEntry
    {
        public string Name { get; set; }
        public Microsoft.Win32.RegistryValueKind ValueKind { get; set; }
        public object Value { get; set; }
        public bool IsDefaultItem { get; set; }
    }

    /// <summary>
    /// The sub-nodes of the browsed path and, when asked for, its entries (else null).
    /// </summary>
    public class TreeItemResponse
    {
        public bool IsError { get; set; }
        public string Message { get; set; }
        public string Root { get; set; }
        public List<object> Nodes { get; } = new List<object>();
        public List<object> Entries { get; set; }
    }

    public class FileTransferStatus
    {
        public int Id { get; set; }
        public string FromPath { get; set; }
        public string ToPath { get; set; }
        public int Percent { get; set; }
        public bool Cancelled { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// One value of a device's audit (WMI style: Win32_ class, instance, property).
    /// </summary>
    public class AuditFieldValue
    {
        public string Namespace { get; set; }
        public string ObjectName { get; set; }
        public string InstanceName { get; set; }
        public string PropertyName { get; set; }
        public string Value { get; set; }
    }

    public class AuditRequest
    {
    }

    public class FavouriteRequest
    {
        public bool Favourite { get; set; }
    }

    public enum MellalioInstallStatus
    {
        None,
        Accessible,
        NotAccessible
    }

    /// <summary>
    /// A host found by a network scan, with the state of the agent on it.
    /// </summary>
    public class ProbedDevice
    {
        public string HostName { get; set; }
        public MellalioInstallStatus MellalioInstalled { get; set; }
        public string Version { get; set; }
    }

    public class ScreenShotRequest
    {
    }

    public class ScreenShotResponse
    {
        public byte[] Png { get; set; }
    }

    public enum RegistryEditRequestType
    {
        AddKey,
        AddValue,
        DeleteKey,
        DeleteValue,
        EditKeyName,
        EditValue
    }

    public class RegistryEditRequest
    {
        public RegistryEditRequestType RequestType { get; set; }
        public string RegKeyPath { get; set; }
        public string OldRegKeyName { get; set; }
        public string NewRegKeyName { get; set; }
        public string ValueName { get; set; }
        public string NewValueName { get; set; }
        public object Value { get; set; }
        public Microsoft.Win32.RegistryValueKind ValueKind { get; set; }
        public bool IsDefaultItem { get; set; }
    }

    /// <summary>
    /// NewKey is the name of the key or value the edit added.
    /// </summary>
    public class RegistryEditResponse
    {
        public bool IsError { get; set; }
        public string Message { get; set; }
        public string NewKey { get; set; }
    }

    public class ServiceInfoData
    {
        public string ServiceName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string StartMode { get; set; }
        public System.ServiceProcess.ServiceControllerStatus Status { get; set; }
        public bool CanStop { get; set; }
        public bool CanPauseAndContinue { get; set; }
    }
}

namespace AlveNix.Mellalio.Core.Agent.ExtensionPoints
{
    public enum ShutdownOption
    {
        Shutdown,
        ShutdownForced,
        PowerOff,
        PowerOffForced,
        Restart
    }
}

namespace AlveNix.Mellalio.Core.Agent.FileManagement
{
    public class FileManagementRequest
    {
        public string Path { get; set; }
    }

    public class CreateDirectoryRequest : FileManagementRequest
    {
    }

    public class RenameRequest : FileManagementRequest
    {
        public string NewName { get; set; }
    }

    public class DeleteRequest : FileManagementRequest
    {
    }

    public class CompositeFileManagementRequest
    {
        public List<FileManagementRequest> Requests { get; } = new List<FileManagementRequest>();
    }

    public enum FileManagementResponseStatus
    {
        Success,
        NotFound,
        Exception
    }

    public class FileManagementResponse
    {
        public FileManagementRequest Request { get; set; }
        public FileManagementResponseStatus Status { get; set; }
        public string ExceptionMessage { get; set; }
    }

    public class CompositeFileManagementResponse : FileManagementResponse
    {
        public List<FileManagementResponse> ResponseList { get; } = new List<FileManagementResponse>();
    }

    public class ValidateFileName
    {
        public string FileName { get; set; }
        public string SuggestedFileName { get; set; }
    }

    public class ValidateFileNameRequest
    {
        public List<string> FileNames { get; set; }
    }

    public class ValidateFileNameResponse
    {
        public List<ValidateFileName> Files { get; } = new List<ValidateFileName>();
    }
}

namespace AlveNix.Mellalio.Core.Agent.FileManagement.WorkBits
{
    public enum FileTransferDirection
    {
        AddFiles,
        GetFiles
    }

    public class FileTransferEntry
    {
        public long DeviceId { get; set; }
        public string FromPath { get; set; }
        public string ToPath { get; set; }
        public FileTransferDirection Direction { get; set; }
    }
}

namespace AlveNix.Mellalio.Core.Agent.Deployment
{
    /// <summary>
    /// The account the agent is deployed with, and the automatic network scan.
    /// </summary>
    public class DeploySettings
    {
        public DeploySettings(bool automaticDeploy, int networkScanHours, string userName, string password, bool hasPassword, bool changed)
        {
            AutomaticDeploy = automaticDeploy;
            NetworkScanHours = networkScanHours;
            UserName = userName;
            Password = password;
            HasPassword = hasPassword;
            Changed = changed;
        }

        public bool AutomaticDeploy { get; private set; }
        public int NetworkScanHours { get; private set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }
        public bool HasPassword { get; private set; }
        public bool Changed { get; private set; }
    }

    public enum DeployReturnCode
    {
        Ok,
        OkReboot,
        ErrorCredentials,
        ErrorNoInstallFiles,
        Error,
        WaitingToStart,
        DownloadingSetup,
        Deploying
    }

    public class DeployRequest
    {
        public List<string> Hosts { get; set; }
    }

    public class DeployJobsRequest
    {
    }

    public class DeploySettingsRequest
    {
        /// <summary>
        /// The settings to keep; null asks for the kept ones.
        /// </summary>
        public DeploySettings Save { get; set; }
    }

    public class NetworkScanRequest
    {
        public bool Cancel { get; set; }
    }

    public class DeployJob
    {
        public string Host { get; set; }
        public bool InstallAttempted { get; set; }
        public int Result { get; set; }
        public DateTime? TriedAt { get; set; }
        public string StdError { get; set; }
    }
}

namespace AlveNix.Mellalio.Core.Agent.MappedDrives
{
    /// <summary>
    /// A user's network drive; two drives are the same when all their fields are.
    /// </summary>
    public class NetworkDrive
    {
        public string Username { get; set; }
        public string DriveLetter { get; set; }
        public string Name { get; set; }
        public string RemoteHost { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as NetworkDrive;
            return other != null && other.Username == Username && other.DriveLetter == DriveLetter && other.Name == Name && other.RemoteHost == RemoteHost;
        }

        public override int GetHashCode()
        {
            return (Username + "|" + DriveLetter + "|" + Name + "|" + RemoteHost).GetHashCode();
        }
    }

    public class LogicalDisk
    {
        public string Name { get; set; }
        public string Format { get; set; }
        public long Size { get; set; }
        public long FreeSpace { get; set; }
    }

    public class LogicalDisksRequest
    {
    }

    public class NetworkDrivesRequest
    {
    }

    public class CreateNetworkDriveRequest
    {
        public NetworkDrive Drive { get; set; }
        public string Password { get; set; }
    }

    public class RemoveNetworkDriveRequest
    {
        public NetworkDrive Drive { get; set; }
        public bool Force { get; set; }
    }

    public class CheckCredentialsRequest
    {
        public string RemoteHost { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public enum NetworkDriveOperationResult
    {
        Success,
        DriveLetterInUse,
        InvalidCredentials,
        NotFound
    }
}

namespace AlveNix.Mellalio.Core.Agent.NetworkControl
{
    /// <summary>
    /// How one network control tool reaches a node: SNMP community and OID, or ping count.
    /// </summary>
    public class ControlTypeSetting
    {
        public string ControlType { get; set; }
        public string Community { get; set; }
        public string Oid { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// The network control settings a device keeps for a node.
    /// </summary>
    public class DeviceSettings
    {
        public long NodeId { get; set; }
        public ControlTypeSetting Setting { get; set; }
    }

    public class NetworkControlSettingsRequest
    {
        public long NodeId { get; set; }
        public string ControlType { get; set; }

        /// <summary>
        /// Settings to keep; null asks for the kept ones.
        /// </summary>
        public DeviceSettings Save { get; set; }
    }

    /// <summary>
    /// Runs the tool of the settings against the node; results come as network control log events.
    /// </summary>
    public class NetworkControlStartRequest
    {
        public DeviceSettings Settings { get; set; }
    }

    /// <summary>
    /// Where a tunnel's client connects (Type: ssh, telnet or http).
    /// </summary>
    public class ConnectUrl
    {
        public string Type { get; set; }
        public int Port { get; set; }
        public string Url { get; set; }
    }
}

namespace AlveNix.Mellalio.Common.NetworkMonitoring
{
    public class SnmpMonitorStruct
    {
        public string Name { get; set; }
        public string Oid { get; set; }
        public string Value { get; set; }
    }

    public class SnmpDeviceStruct
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public List<SnmpMonitorStruct> Monitors { get; set; } = new List<SnmpMonitorStruct>();
    }

    /// <summary>
    /// The devices a network monitor watches and their monitors.
    /// </summary>
    public class SnmpDocumentStruct
    {
        public List<SnmpDeviceStruct> Devices { get; set; } = new List<SnmpDeviceStruct>();
    }

    public class SnmpDocumentRequest
    {
        /// <summary>
        /// The document to push; null fetches the kept one.
        /// </summary>
        public SnmpDocumentStruct Push { get; set; }

        /// <summary>
        /// Whether the server keeps the pushed document too.
        /// </summary>
        public bool SaveToCsm { get; set; }
    }

    /// <summary>
    /// Reads the monitors of one device of the document again.
    /// </summary>
    public class SnmpRefreshRequest
    {
        public string DeviceName { get; set; }
    }
}

namespace WindowsAgent
{
    public class ServicesRequest
    {
    }

    public class ServiceStatusRequest
    {
        public string ServiceName { get; set; }
        public System.ServiceProcess.ServiceControllerStatus Status { get; set; }
    }

    public class ServiceStartModeRequest
    {
        public string ServiceName { get; set; }
        public string StartMode { get; set; }
    }

    /// <summary>
    /// Asks for the entries of one log.
    /// </summary>
    public class EventLogRequest
    {
        public string LogName { get; set; }
    }

    /// <summary>
    /// Asks for the list of logs.
    /// </summary>
    public class EventLogListRequest
    {
    }

    public class EventLogInfoData
    {
        public string LogName { get; set; }
    }

    public class EventLogEntryData
    {
        public DateTime Time { get; set; }
        public string Level { get; set; }
        public string Source { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// A log's entries, newest first.
    /// </summary>
    public class EventLogResponse
    {
        public string LogName { get; set; }
        public List<EventLogEntryData> Entries { get; set; }
    }
}
