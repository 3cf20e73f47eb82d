/*
 * Event-argument types, each carrying the payload of one kind of event from whoever raises it to
 * its handlers. Almost all hold their values in public readonly fields or get-only properties set
 * by a single constructor, which copies references without checks, so null passes through and
 * mutable payloads such as lists, dictionaries and ChatMessageState objects stay shared with the
 * caller. ShutdownDeviceArgs is the one type that computes a value, deriving Force from the chosen
 * option. RemoteToolActivatedArgs is the base for the VNC and RDP variants, and ModelResult is a
 * plain mutable result holder rather than event data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Agent.ExtensionPoints;
using AlveNix.Mellalio.Core.Agent.FileManagement;
using AlveNix.Mellalio.Core.Agent.FileManagement.WorkBits;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.ViewModels;
using WindowsAgent;

namespace AlveNix.Mellalio.Tray.Core
{
    /// <summary>
    /// Pairs a command string with an AddFiles flag; both are readonly, so a handler sees exactly
    /// what the raiser passed.
    /// </summary>
    internal class CmdShellArgs : EventArgs
    {
        public readonly string Cmd;
        public readonly bool AddFiles;
        
        public CmdShellArgs(string cmd, bool addFiles)
        {
            Cmd = cmd;
            AddFiles = addFiles;
        }
    }
    /// <summary>
    /// Wraps one CmdShellData as received; the object is handed on by reference, not copied.
    /// </summary>
    internal class CmdShellReceivedArgs : EventArgs
    {
        public readonly CmdShellData Data;

        public CmdShellReceivedArgs(CmdShellData data)
        {
            Data = data;
        }
    }
    
    /// <summary>
    /// ChatMessageState is a class with public setters, so a handler that later sets Delivered or
    /// DeliveryException on MessageState changes the same object the raiser holds.
    /// </summary>
    internal class ChatArgs : EventArgs
    {
        public readonly MessageMode Mode;
        public readonly ChatMessageState MessageState;

        public ChatArgs(MessageMode mode, ChatMessageState messageState)
        {
            Mode = mode;
            MessageState = messageState;
        }
    }

    /// <summary>
    /// Carries the raw ChatMessage with the device ID as a string, without the session, delivery
    /// and date data that ChatMessageState adds.
    /// </summary>
    internal class ChatReceivedArgs : EventArgs
    {
        public readonly string DeviceID;
        public readonly ChatMessage Message;

        public ChatReceivedArgs(string deviceID, ChatMessage message)
        {
            DeviceID = deviceID;
            Message = message;
        }
    }

    /// <summary>
    /// Wraps a single FileManagementRequest; the composite variant below carries a
    /// CompositeFileManagementRequest instead.
    /// </summary>
    internal class FileManagementRequestArgs : EventArgs
    {
        public readonly FileManagementRequest Request;

        public FileManagementRequestArgs(FileManagementRequest request)
        {
            Request = request;
        }
    }

    internal class CompositeFileManagementRequestArgs : EventArgs
    {
        public readonly CompositeFileManagementRequest Request;

        public CompositeFileManagementRequestArgs(CompositeFileManagementRequest request)
        {
            Request = request;
        }
    }

    /// <summary>
    /// Same shape as FileManagementRequestArgs, kept as a separate type so callback events can be
    /// told apart from request events by their argument type.
    /// </summary>
    internal class FileManagementRequestCallbackArgs : EventArgs
    {
        public readonly FileManagementRequest Request;

        public FileManagementRequestCallbackArgs(FileManagementRequest request)
        {
            Request = request;
        }
    }

    /// <summary>
    /// Carries a FileManagementResponse in the field named Responce.
    /// </summary>
    internal class FileManagementResponceCallbackArgs : EventArgs
    {
        public readonly FileManagementResponse Responce;

        public FileManagementResponceCallbackArgs(FileManagementResponse responce)
        {
            Responce = responce;
        }
    }

    /// <summary>
    /// Typed as IList rather than IEnumerable, so a handler can index the entries and, if the list
    /// is writable, change the caller's list in place.
    /// </summary>
    internal class FileTransferValidateFilesArgs : EventArgs
    {
        public readonly IList<FileTransferEntry> Files;

        public FileTransferValidateFilesArgs(IList<FileTransferEntry> files)
        {
            Files = files;
        }
    }

    /// <summary>
    /// Public, unlike most types here; Error is get-only, so it can only be set through the
    /// constructor.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public Exception Error { get; }

        public ErrorEventArgs(Exception ex)
        {
            Error = ex;
        }
    }

    /// <summary>
    /// Keeps the two codes and the description in private readonly fields exposed by read-only
    /// properties, so the values are fixed once constructed; nothing here gives the codes a
    /// meaning.
    /// </summary>
    internal class RtoDisconnectedEventArgs : EventArgs
    {
        private readonly int _reasonCode;
        private readonly int _extendedReasonCode;
        private readonly string _description;

        public RtoDisconnectedEventArgs(int code, int extcode, string description)
        {
            _reasonCode = code;
            _extendedReasonCode = extcode;
            _description = description;
        }

        public int ReasonCode => _reasonCode;

        public int ExtendedReasonCode => _extendedReasonCode;

        public string Description => _description;
    }

    /// <summary>
    /// Pairs a tree item request with a path string held next to it.
    /// </summary>
    internal class TreeItemDownloadArgs : EventArgs
    {
        public readonly TreeItemRequest TreeItemRequest;
        public readonly string Path;

        public TreeItemDownloadArgs(TreeItemRequest treeItemRequest, string path)
        {
            TreeItemRequest = treeItemRequest;
            Path = path;
        }
    }

    /// <summary>
    /// Holds the caller's sequence of device ids by reference; if it is lazily evaluated, each
    /// handler that enumerates it runs it again.
    /// </summary>
    internal class WakeOnLanArgs : EventArgs
    {
        public readonly IEnumerable<long> DeviceIds;

        public WakeOnLanArgs(IEnumerable<long> deviceIds)
        {
            DeviceIds = deviceIds;
        }
    }

    /// <summary>
    /// Bundles username, password, device session, host name, role id and id into readonly fields,
    /// all set together by the one constructor.
    /// </summary>
    internal class CsmConnectToDeviceArgs : EventArgs
    {
        public readonly string Username;
        public readonly string Password;
        public readonly string DeviceSession;
        public readonly string HostName;
        public readonly long RoleId;
        public readonly long Id;

        public CsmConnectToDeviceArgs(string username, string password, string deviceSession, string hostName, long roleId, long id)
        {
            Username = username;
            Password = password;
            DeviceSession = deviceSession;
            HostName = hostName;
            RoleId = roleId;
            Id = id;
        }
    }

    /// <summary>
    /// ProbedDevice and ScanComplete have private setters, while SessionId has a public one and can
    /// be changed after construction.
    /// </summary>
    public class NetworkResourceFoundArgs : EventArgs
    {
        public NetworkResourceFoundArgs(ProbedDevice device, bool scanComplete)
        {
            ProbedDevice = device;
            ScanComplete = scanComplete;
        }

        /// <summary>
        /// Only this overload sets SessionId; the two-argument one leaves it null.
        /// </summary>
        public NetworkResourceFoundArgs(ProbedDevice device, bool scanComplete, string sessionId)
        {
            ProbedDevice = device;
            ScanComplete = scanComplete;
            SessionId = sessionId;
        }

        public string SessionId { get; set; }

        public ProbedDevice ProbedDevice { get; private set; }

        public bool ScanComplete { get; private set; }
    }

    /// <summary>
    /// Force is computed once in the constructor; ShutdownOption has a public setter, so assigning
    /// it later does not update Force.
    /// </summary>
    internal class ShutdownDeviceArgs : EventArgs
    {
        public ShutdownOption ShutdownOption { get; set; }
        public bool Force { get; private set; }

        public ShutdownDeviceArgs(ShutdownOption option)
        {
            ShutdownOption = option;
            // Forced power off, forced shutdown and Restart give true; every other option gives
            // false, so Restart is treated as forced.
            Force = option == ShutdownOption.PowerOffForced || option == ShutdownOption.ShutdownForced || option == ShutdownOption.Restart;
        }
    }

    /// <summary>
    /// Calls the one-argument base constructor, so IsFromCsm is always false for VNC activations.
    /// </summary>
    internal class VNCToolActivatedArgs : RemoteToolActivatedArgs
    {
        public readonly bool ViewOnly;

        public VNCToolActivatedArgs(RemoteTools remoteTool, bool viewOnly)
            : base(remoteTool)
        {
            ViewOnly = viewOnly;
        }
    }

    /// <summary>
    /// Also goes through the one-argument base constructor, so IsFromCsm is always false here too.
    /// </summary>
    internal class RDPToolActivatedArgs : RemoteToolActivatedArgs
    {
        public readonly bool UseConsoleSession;

        public RDPToolActivatedArgs(RemoteTools remoteTool, bool useConsoleSession)
            : base(remoteTool)
        {
            UseConsoleSession = useConsoleSession;
        }
    }

    internal class GuiPolicyChangedArgs : EventArgs
    {
        public readonly GuiPolicy Policy;

        public GuiPolicyChangedArgs(GuiPolicy policy)
        {
            Policy = policy;
        }
    }

    /// <summary>
    /// DeviceKey has a private setter, so it is fixed once the constructor has run.
    /// </summary>
    internal class SupportRequestReceivedArgs : EventArgs
    {
        public SupportRequestReceivedArgs(string deviceKey)
        {
            DeviceKey = deviceKey;
        }

        public string DeviceKey { get; private set; }
    }
    
    internal class SupportRequestedArgs : EventArgs
    {
        public SupportRequestedArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>
    /// Carries only the new docked state, true when docked.
    /// </summary>
    internal class WorkPadDockChangedArgs : EventArgs
    {
        public readonly bool Docked;

        public WorkPadDockChangedArgs(bool docked)
        {
            Docked = docked;
        }
    }

    /// <summary>
    /// Nests a ChatArgs, so a note reaches handlers with its mode and message state alongside the
    /// device view model.
    /// </summary>
    internal class DeviceNoteArgs : EventArgs
    {
        public readonly DeviceVM Device;
        public readonly ChatArgs Chat;

        public DeviceNoteArgs(DeviceVM deviceVM, ChatArgs chatArgs)
        {
            Device = deviceVM;
            Chat = chatArgs;
        }
    }

    internal class DeviceSessionArgs : EventArgs
    {
        public readonly string DeviceSession;

        public DeviceSessionArgs(string deviceSession)
        {
            DeviceSession = deviceSession;
        }
    }

    internal class RunOfflineJobArgs : EventArgs
    {
        public readonly SoftwareJobComponent SoftwareJob;

        public RunOfflineJobArgs(SoftwareJobComponent softwareJob)
        {
            SoftwareJob = softwareJob;
        }
    }

    /// <summary>
    /// From is passed as given; its DateTimeKind is not fixed here, so raiser and handler must
    /// agree on local or UTC time.
    /// </summary>
    internal class FetchNotesArgs : EventArgs
    {
        public readonly DateTime From;

        public FetchNotesArgs(DateTime from)
        {
            From = from;
        }
    }

    internal class RelayRemovedArgs : EventArgs
    {
        public readonly string DeviceSession;

        public RelayRemovedArgs(string deviceSession)
        {
            DeviceSession = deviceSession;
        }
    }

    internal class LoginArgs : EventArgs
    {
        public readonly string Username;
        public readonly string Password;
        public readonly string Otp;

        public LoginArgs(string username, string password, string otp)
        {
            Username = username;
            Password = password;
            Otp = otp;
        }
    }

    internal class EventLogRequestArgs : EventArgs
    {
        public readonly EventLogRequest EventLogRequest;
        
        public EventLogRequestArgs(EventLogRequest eventLogRequest)
        {
            EventLogRequest = eventLogRequest;
        }
    }

    /// <summary>
    /// The field is readonly, but the Vars dictionary it points to is shared with the caller and
    /// its entries can still be changed.
    /// </summary>
    internal class RunJobArgs : EventArgs
    {
        public readonly string ID;
        public readonly string JobName;
        public readonly Dictionary<string,string> Vars;

        public RunJobArgs(string id, string jobName, Dictionary<string, string> vars)
        {
            ID = id;
            JobName = jobName;
            Vars = vars;
        }
    }

    /// <summary>
    /// State is an untyped object carried unchanged next to the edit request for the handler to
    /// use.
    /// </summary>
    internal class RegistryEditArgs : EventArgs
    {
        public readonly RegistryEditRequest EditRequest;
        public readonly object State;

        public RegistryEditArgs(RegistryEditRequest editRequest, object state)
        {
            EditRequest = editRequest;
            State = state;
        }
    }

    /// <summary>
    /// Holds integer ids by reference to the caller's sequence, just as KillProcessArgs below does.
    /// </summary>
    internal class FileTransferCancelArgs : EventArgs
    {
        public readonly IEnumerable<int> Ids;

        public FileTransferCancelArgs(IEnumerable<int> ids)
        {
            Ids = ids;
        }
    }

    internal class FileTransferFilesArgs : EventArgs
    {
        public readonly IEnumerable<FileTransferEntry> Files;

        public FileTransferFilesArgs(IEnumerable<FileTransferEntry> files)
        {
            Files = files;
        }
    }

    /// <summary>
    /// Node is a Windows Forms TreeNode, so this type ties the request to a UI tree element.
    /// </summary>
    internal class TreeItemRequestArgs : EventArgs
    {
        public readonly TreeItemRequest TreeItemRequest;
        public readonly TreeNode Node;

        public TreeItemRequestArgs(TreeItemRequest treeItemRequest, TreeNode node)
        {
            TreeItemRequest = treeItemRequest;
            Node = node;
        }
    }

    /// <summary>
    /// The settings type is written fully qualified, naming its Deployment namespace directly.
    /// </summary>
    internal class DeploySettingsArgs : EventArgs
    {
        public readonly AlveNix.Mellalio.Core.Agent.Deployment.DeploySettings Settings;

        public DeploySettingsArgs(AlveNix.Mellalio.Core.Agent.Deployment.DeploySettings settings)
        {
            Settings = settings;
        }
    }

    /// <summary>
    /// Delete is a plain flag carried with the host names; its use is left to the handler.
    /// </summary>
    internal class DeployArgs : EventArgs
    {
        public readonly IEnumerable<string> Hosts;
        public readonly bool Delete;

        public DeployArgs(IEnumerable<string> hosts, bool delete)
        {
            Hosts = hosts;
            Delete = delete;
        }
    }

    internal class KillProcessArgs : EventArgs
    {
        public readonly IEnumerable<int> Processes;

        public KillProcessArgs(IEnumerable<int> processes)
        {
            Processes = processes;
        }
    }

    internal class ServicePropertyArgs : EventArgs
    {
        public readonly string Property;
        public readonly ServiceInfoData Service;

        public ServicePropertyArgs(string property, ServiceInfoData service)
        {
            Property = property;
            Service = service;
        }
    }

    /// <summary>
    /// Not an event-argument type: both properties have public setters and nothing here ties them
    /// together, so callers decide which one to check first.
    /// </summary>
    public class ModelResult
    {
        /// <summary>
        /// If empty, no error has occured.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// If null, maybe an error has occured.
        /// </summary>
        public object Result { get; set; }
    }

    /// <summary>
    /// Uses the ServiceControllerStatus enum from System.ServiceProcess, written fully qualified,
    /// for the target status of the service.
    /// </summary>
    internal class ServiceStatusArgs : EventArgs
    {
        public readonly System.ServiceProcess.ServiceControllerStatus Status;
        public readonly ServiceInfoData Service;

        public ServiceStatusArgs(System.ServiceProcess.ServiceControllerStatus status, ServiceInfoData service)
        {
            Status = status;
            Service = service;
        }
    }

    /// <summary>
    /// Carries three timestamps, one each for the last CPU, memory and disk readings, all set
    /// together in the constructor.
    /// </summary>
    internal class TaskManagerArgs : EventArgs
    {
        public readonly DateTime CpuLastReading;
        public readonly DateTime MemoryLastReading;
        public readonly DateTime DiskLastReading;

        public TaskManagerArgs(DateTime cpuLastReading, DateTime memoryLastReading, DateTime diskLastReading)
        {
            CpuLastReading = cpuLastReading;
            MemoryLastReading = memoryLastReading;
            DiskLastReading = diskLastReading;
        }
    }

    internal class WorkPadActivatedArgs : EventArgs
    {
        public readonly DeviceWorkPadVM WorkPadVM;

        public WorkPadActivatedArgs(DeviceWorkPadVM deviceWorkPadVM)
        {
            WorkPadVM = deviceWorkPadVM;
        }
    }

    internal class SearchArgs : EventArgs
    {
        public readonly string SearchString;
        public readonly SearchType Type;
        public readonly bool SearchedFromProfile;

        /// <summary>
        /// Parameter order is type, profile flag, then search string, which differs from the field
        /// order, so positional calls must follow the constructor.
        /// </summary>
        public SearchArgs(SearchType type, bool searchedFromProfile, string searchString)
        {
            SearchString = searchString;
            Type = type;
            SearchedFromProfile = searchedFromProfile;
        }
    }

    /// <summary>
    /// Both properties are get-only, so the tool and the Csm flag are fixed at construction.
    /// </summary>
    internal class RemoteToolActivatedArgs : EventArgs
    {
        public RemoteToolActivatedArgs(RemoteTools remoteTool, bool isFromCsm)
        {
            RemoteTool = remoteTool;
            IsFromCsm = isFromCsm;
        }

        /// <summary>
        /// Chains to the two-argument constructor with false, so every caller that leaves out the
        /// flag gets IsFromCsm false.
        /// </summary>
        public RemoteToolActivatedArgs(RemoteTools remoteTools) : this(remoteTools, false)
        { }

        public RemoteTools RemoteTool { get; }

        public bool IsFromCsm { get; }
    }
}
