using System;
using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent.MappedDrives;

namespace AlveNix.Mellalio.Tray.Views
{
    /// <summary>
    /// Mapped drives view contract. It takes full lists of logical disks and network drives,
    /// single-drive add, unblock and remove updates, and a MessageLog call that carries a status, a
    /// result, text and the originating request.
    /// </summary>
    interface IMappedDrivesPadView
    {
        void ShowLogicalDisks(IEnumerable<LogicalDisk> drives);
        void ShowMappedDrives(IEnumerable<NetworkDrive> drives);
        void AddMappedDrive(NetworkDrive drive);
        void UnblockMappedDrive(NetworkDrive drive);
        void RemoveMappedDrive(NetworkDrive drive);
        void MessageLog(OperationStatus status, NetworkDriveOperationResult result, String message, object request);
    }
}
