using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent.MappedDrives;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The disks and the users' mapped drives of a device; adds and removes mapped drives through
    /// its agent and logs each step in the view.
    /// </summary>
    internal class MappedDrivesPadVM : RemoteToolPadVM, IMappedDrivesPadVM
    {
        public MappedDrivesPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        public IMappedDrivesPadView MappedDrivesPadView
        {
            get { return (IMappedDrivesPadView)View; }
        }

        public IRemoteMellalioService RemoteMellalioService
        {
            get { return new RemoteMellalioService(Device); }
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            var service = new RemoteMellalioService(Device);
            service.Request((s, a) =>
            {
                if (a.Error == null)
                    ShowLogicalDisk((IEnumerable<LogicalDisk>)a.Result);
                else
                    View.Error(a.Error.Message);
            }, new LogicalDisksRequest());
            service.Request((s, a) =>
            {
                if (a.Error == null)
                    ShowMappedDrives((IEnumerable<NetworkDrive>)a.Result);
                else
                    View.Error(a.Error.Message);
            }, new NetworkDrivesRequest());
        }

        public void ShowMappedDrives(IEnumerable<NetworkDrive> drives)
        {
            MappedDrivesPadView.ShowMappedDrives(drives);
        }

        public void ShowLogicalDisk(IEnumerable<LogicalDisk> disks)
        {
            MappedDrivesPadView.ShowLogicalDisks(disks);
        }

        /// <summary>
        /// A drive with a password is added only if the share takes the password.
        /// </summary>
        public void Add(CreateNetworkDriveRequest request)
        {
            var drive = request.Drive;
            var what = drive.DriveLetter + " (" + drive.RemoteHost + ") for " + drive.Username;
            if (!string.IsNullOrEmpty(request.Password) && !CheckCredentials(new CheckCredentialsRequest { RemoteHost = drive.RemoteHost, Username = drive.Username, Password = request.Password }))
            {
                MappedDrivesPadView.MessageLog(OperationStatus.Fault, NetworkDriveOperationResult.InvalidCredentials, "The password for " + what + " was refused.", request);
                return;
            }
            MappedDrivesPadView.MessageLog(OperationStatus.InProgress, NetworkDriveOperationResult.Success, "Adding " + what, request);
            RemoteMellalioService.AddMappedDrive((s, a) =>
            {
                var result = a.Error == null ? (NetworkDriveOperationResult)a.Result : NetworkDriveOperationResult.NotFound;
                if (result == NetworkDriveOperationResult.Success)
                    MappedDrivesPadView.AddMappedDrive(drive);
                MappedDrivesPadView.MessageLog(result == NetworkDriveOperationResult.Success ? OperationStatus.Done : OperationStatus.Fault, result, a.Error != null ? a.Error.Message : result + ": " + what, request);
            }, request);
        }

        public void Remove(RemoveNetworkDriveRequest request)
        {
            var drive = request.Drive;
            var what = drive.DriveLetter + " (" + drive.RemoteHost + ") of " + drive.Username;
            MappedDrivesPadView.MessageLog(OperationStatus.InProgress, NetworkDriveOperationResult.Success, "Removing " + what, request);
            RemoteMellalioService.RemoveMappedDrive((s, a) =>
            {
                var result = a.Error == null ? (NetworkDriveOperationResult)a.Result : NetworkDriveOperationResult.NotFound;
                if (result == NetworkDriveOperationResult.Success)
                    MappedDrivesPadView.RemoveMappedDrive(drive);
                else
                    MappedDrivesPadView.UnblockMappedDrive(drive);
                MappedDrivesPadView.MessageLog(result == NetworkDriveOperationResult.Success ? OperationStatus.Done : OperationStatus.Fault, result, a.Error != null ? a.Error.Message : result + ": " + what, request);
            }, request);
        }

        public bool CheckCredentials(CheckCredentialsRequest request)
        {
            return RemoteMellalioService.CheckCredentials(request);
        }
    }
}
