using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Agent.FileManagement;
using AlveNix.Mellalio.Core.Agent.MappedDrives;
using WindowsAgent;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// Sends requests to the agent of one device through the Core link. Each request runs on a
    /// BackgroundWorker; the completed handler runs on the calling (UI) thread with the agent's
    /// answer as Result, or the failure as Error.
    /// </summary>
    internal class RemoteMellalioService : IRemoteMellalioService
    {
        private readonly DeviceVM _device;

        public RemoteMellalioService(DeviceVM device)
        {
            _device = device;
        }

        public void EventLogRequest(RunWorkerCompletedEventHandler completed, EventLogRequest request)
        {
            Run(completed, request);
        }

        public void EventLogs(RunWorkerCompletedEventHandler completed)
        {
            Run(completed, new EventLogListRequest());
        }

        /// <summary>
        /// Lists the device's services, or changes one of them.
        /// </summary>
        public void Services(RunWorkerCompletedEventHandler completed, object request)
        {
            Run(completed, request);
        }

        public void RegistryTreeBrowse(RunWorkerCompletedEventHandler completed, TreeItemRequest request)
        {
            Run(completed, request);
        }

        public void RegistryEdit(RunWorkerCompletedEventHandler completed, RegistryEditRequest request)
        {
            Run(completed, request);
        }

        public void Audit(RunWorkerCompletedEventHandler completed)
        {
            Run(completed, new AuditRequest());
        }

        public void Favourite(RunWorkerCompletedEventHandler completed, bool favourite)
        {
            Run(completed, new FavouriteRequest { Favourite = favourite });
        }

        /// <summary>
        /// Reads the device's processes and load, or ends processes.
        /// </summary>
        public void TaskManager(RunWorkerCompletedEventHandler completed, object request)
        {
            Run(completed, request);
        }

        /// <summary>
        /// Sends a command line to the device's shell, or asks it to complete a name.
        /// </summary>
        public void CmdShell(RunWorkerCompletedEventHandler completed, object request)
        {
            Run(completed, request);
        }

        /// <summary>
        /// Scans the device's network, or reads or keeps its deploy settings and jobs.
        /// </summary>
        public void Deploy(RunWorkerCompletedEventHandler completed, object request)
        {
            Run(completed, request);
        }

        /// <summary>
        /// Lists or runs the jobs offered for the device, or wakes devices.
        /// </summary>
        public void Jobs(RunWorkerCompletedEventHandler completed, object request)
        {
            Run(completed, request);
        }

        public void VncSession(RunWorkerCompletedEventHandler completed)
        {
            Run(completed, new VncSessionRequest());
        }

        /// <summary>
        /// Network control and monitoring of a node: settings, start, SNMP document, refresh.
        /// </summary>
        public void NetworkControl(RunWorkerCompletedEventHandler completed, object request)
        {
            Run(completed, request);
        }

        public void ScreenShot(RunWorkerCompletedEventHandler completed)
        {
            Run(completed, new ScreenShotRequest());
        }

        public void FileTransferTreeBrowse(RunWorkerCompletedEventHandler completed, TreeItemRequest request)
        {
            Run(completed, request);
        }

        public void ValidateFilename(RunWorkerCompletedEventHandler completed, IEnumerable<string> fileNames)
        {
            Run(completed, new ValidateFileNameRequest { FileNames = fileNames.ToList() });
        }

        public void FileManagement(RunWorkerCompletedEventHandler completed, FileManagementRequest request)
        {
            Run(completed, request);
        }

        public void FileManagementCompositeAction(RunWorkerCompletedEventHandler completed, CompositeFileManagementRequest request)
        {
            Run(completed, request);
        }

        /// <summary>
        /// Lists the device's logical disks or mapped drives.
        /// </summary>
        public void MappedDrives(RunWorkerCompletedEventHandler completed, object request)
        {
            Run(completed, request);
        }

        public void AddMappedDrive(RunWorkerCompletedEventHandler completed, CreateNetworkDriveRequest request)
        {
            Run(completed, request);
        }

        public void RemoveMappedDrive(RunWorkerCompletedEventHandler completed, RemoveNetworkDriveRequest request)
        {
            Run(completed, request);
        }

        /// <summary>
        /// Asks the agent synchronously.
        /// </summary>
        public bool CheckCredentials(CheckCredentialsRequest request)
        {
            return (bool)CoreLink.Request(_device.Device.Id, request);
        }

        private void Run(RunWorkerCompletedEventHandler completed, object request)
        {
            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += (s, args) => { args.Result = CoreLink.Request(_device.Device.Id, request); };
                worker.RunWorkerCompleted += completed;
                worker.RunWorkerAsync();
            }
        }
    }
}
