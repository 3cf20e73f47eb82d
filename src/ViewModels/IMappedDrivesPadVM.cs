/*
 * Contract for the model behind the mapped drives pad. It pushes drive and disk lists to its view,
 * passes add and remove requests on, and exposes its view and remote service. CheckCredentials
 * answers synchronously with a bool.
 */
using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent.MappedDrives;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    interface IMappedDrivesPadVM
    {
        void ShowMappedDrives(IEnumerable<NetworkDrive> drives);
        void ShowLogicalDisk(IEnumerable<LogicalDisk> disks);
        void Add(CreateNetworkDriveRequest request);
        void Remove(RemoveNetworkDriveRequest request);
        IMappedDrivesPadView MappedDrivesPadView { get; }
        IRemoteMellalioService RemoteMellalioService { get; }
        bool CheckCredentials(CheckCredentialsRequest request);
    }
}
