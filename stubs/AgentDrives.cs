// Stand-in agent: reports this machine's drives as logical disks, and keeps each device's mapped
// drives per user (seeded from data/mappeddrives.txt; Windows names a mapped drive by its letter),
// changed only by requests; a letter already in use or a wrong password is refused.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlveNix.Mellalio.Core.Agent.MappedDrives;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private readonly Dictionary<long, List<NetworkDrive>> _drives = new Dictionary<long, List<NetworkDrive>>();

        private IEnumerable<string[]> DriveData(string kind)
        {
            return File.ReadAllLines(Path.Combine(DataFolder, "mappeddrives.txt")).Where(l => l.StartsWith(kind + "|")).Select(l => l.Split('|'));
        }

        public List<NetworkDrive> DrivesOf(Device device)
        {
            List<NetworkDrive> drives;
            if (!_drives.TryGetValue(device.Id, out drives))
            {
                drives = DriveData("drive").Select(f => new NetworkDrive { Username = f[1], DriveLetter = f[2], Name = f[2], RemoteHost = f[3] }).ToList();
                _drives[device.Id] = drives;
            }
            return drives;
        }

        private object ListLogicalDisks(Device device, LogicalDisksRequest request)
        {
            return DriveInfo.GetDrives().Where(d => d.IsReady && d.TotalSize > 0).Select(d => new LogicalDisk { Name = d.Name, Format = d.DriveFormat, Size = d.TotalSize, FreeSpace = d.AvailableFreeSpace }).ToList();
        }

        private object ListNetworkDrives(Device device, NetworkDrivesRequest request)
        {
            return DrivesOf(device).ToList();
        }

        private object CheckCredentials(Device device, CheckCredentialsRequest request)
        {
            return DriveData("share").Any(f => f[1] == request.RemoteHost && f[2] == request.Username && f[3] == request.Password);
        }

        private object CreateNetworkDrive(Device device, CreateNetworkDriveRequest request)
        {
            var drives = DrivesOf(device);
            if (drives.Any(d => d.Username == request.Drive.Username && d.DriveLetter == request.Drive.DriveLetter))
                return NetworkDriveOperationResult.DriveLetterInUse;
            drives.Add(request.Drive);
            return NetworkDriveOperationResult.Success;
        }

        private object RemoveNetworkDrive(Device device, RemoveNetworkDriveRequest request)
        {
            return DrivesOf(device).Remove(request.Drive) ? NetworkDriveOperationResult.Success : NetworkDriveOperationResult.NotFound;
        }
    }
}
