using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent.MappedDrives;
using AlveNix.Mellalio.Core.Util;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui.MappedDrives
{
    /// <summary>
    /// The disks of a device, one group of mapped drives per user, and a log of the changes.
    /// </summary>
    internal partial class RemoteMappedDrivesContent : BaseContent, IMappedDrivesPadView
    {
        public RemoteMappedDrivesContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = "Mapped drives - " + deviceWorkPadVM.Device.HostName;
            Description = Text;
        }

        private IMappedDrivesPadVM PadVM
        {
            get { return (IMappedDrivesPadVM)DeviceWorkPadVM; }
        }

        public IEnumerable<MappedDriveControl> Groups
        {
            get { return pnlGroups.Controls.OfType<MappedDriveControl>(); }
        }

        public void ShowLogicalDisks(IEnumerable<LogicalDisk> drives)
        {
            var formatter = new ByteFormatter();
            lvDisks.Items.Clear();
            foreach (var disk in drives)
                lvDisks.Items.Add(new ListViewItem(new[] { disk.Name, disk.Format, string.Format(formatter, "{0:K}", disk.Size), string.Format(formatter, "{0:K}", disk.FreeSpace) }));
        }

        public void ShowMappedDrives(IEnumerable<NetworkDrive> drives)
        {
            pnlGroups.Controls.Clear();
            foreach (var user in drives.GroupBy(d => d.Username))
            {
                var group = new MappedDriveGroup(user.Key);
                group.Drives.AddRange(user);
                AddGroup(group);
            }
        }

        public void AddMappedDrive(NetworkDrive drive)
        {
            (Group(drive) ?? AddGroup(new MappedDriveGroup(drive.Username))).Add(drive);
        }

        public void RemoveMappedDrive(NetworkDrive drive)
        {
            Group(drive)?.Remove(drive);
        }

        /// <summary>
        /// A drive the agent did not remove: its row is drawn again, usable.
        /// </summary>
        public void UnblockMappedDrive(NetworkDrive drive)
        {
            var group = Group(drive);
            if (group == null) return;
            group.Remove(drive);
            group.Add(drive);
        }

        public void MessageLog(OperationStatus status, NetworkDriveOperationResult result, string message, object request)
        {
            lstLog.Items.Add(status + ": " + message);
        }

        private MappedDriveControl Group(NetworkDrive drive)
        {
            return Groups.FirstOrDefault(g => g.Group.Username == drive.Username);
        }

        private MappedDriveControl AddGroup(MappedDriveGroup group)
        {
            var control = new MappedDriveControl(this, group);
            control.AddMappedDrive += (s, e) => PadVM.Add(e.Request);
            control.RemoveMappedDrive += (s, e) => PadVM.Remove(e.Request);
            control.UserActivityEvent += OnUserActivity;
            pnlGroups.Controls.Add(control);
            return control;
        }
    }
}
