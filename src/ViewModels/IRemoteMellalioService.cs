using AlveNix.Mellalio.Core.Agent.MappedDrives;
using System.ComponentModel;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// Add and remove report their outcome through the RunWorkerCompletedEventHandler passed in,
    /// while CheckCredentials returns its bool directly.
    /// </summary>
    interface IRemoteMellalioService
    {
        void AddMappedDrive(RunWorkerCompletedEventHandler completed, CreateNetworkDriveRequest request);
        void RemoveMappedDrive(RunWorkerCompletedEventHandler completed, RemoveNetworkDriveRequest request);
        bool CheckCredentials(CheckCredentialsRequest request);
    }
}
