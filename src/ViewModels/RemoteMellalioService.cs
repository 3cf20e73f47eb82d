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

        /// <summary>
        /// Sends any request to the device's agent.
        /// </summary>
        public void Request(RunWorkerCompletedEventHandler completed, object request)
        {
            Run(completed, request);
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
