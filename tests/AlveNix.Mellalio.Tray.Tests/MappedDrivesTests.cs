using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent.MappedDrives;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui.MappedDrives;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class MappedDrivesTests
    {
        private readonly RemoteMappedDrivesContent _pad;

        public MappedDrivesTests()
        {
            Ui.Start();
            _pad = Ui.Open<RemoteMappedDrivesContent>("ACCOUNTS-PC", new RemoteToolActivatedArgs(RemoteTools.MappedDrives));
            Ui.WaitFor(() => _pad.Groups.Count() == 2 && Ui.Find<ListView>(_pad, "lvDisks").Items.Count > 0);
        }

        private string[] Letters(string user)
        {
            return Ui.Run(() => _pad.Groups.Single(g => g.Group.Username == user).Group.Drives.Select(d => d.DriveLetter).ToArray());
        }

        private string LastLog()
        {
            return Ui.Run(() => Ui.Find<ListBox>(_pad, "lstLog").Items.Cast<string>().LastOrDefault());
        }

        /// <summary>
        /// Adds a drive for the user through the group's Add button and dialog.
        /// </summary>
        private void Add(string user, string letter, string path, string password)
        {
            Ui.Run(() =>
            {
                Ui.WhenOpen<NewMappedDrive>(dialog =>
                {
                    dialog.cmbLetter.SelectedItem = letter;
                    dialog.txtPath.Text = path;
                    dialog.txtPassword.Text = password;
                    dialog.btnOK.PerformClick();
                });
                Ui.Find<Button>(_pad.Groups.Single(g => g.Group.Username == user), "btnAdd").PerformClick();
            });
        }

        [Fact]
        public void ShowsEachUsersDrivesAndAddsAndRemovesThem()
        {
            Assert.Equal(new[] { "H:", "S:" }, Letters("alice"));
            Assert.Equal(new[] { "S:" }, Letters("bob"));
            Assert.Equal(new[] { "H:", "S:" }, Ui.Run(() => _pad.Groups.Single(g => g.Group.Username == "alice").Controls.OfType<TableLayoutPanel>().Where(t => t.Tag is NetworkDrive).Select(t => t.GetControlFromPosition(1, 0).Text).OrderBy(n => n).ToArray()));

            Add("alice", "P:", @"\\fileserver\projects", "alice-pw");
            Ui.WaitFor(() => Letters("alice").Length == 3);
            Assert.StartsWith("Done", LastLog());

            Ui.Run(() =>
            {
                var group = _pad.Groups.Single(g => g.Group.Username == "alice");
                foreach (var box in group.Controls.OfType<TableLayoutPanel>().Where(t => t.Tag is NetworkDrive && ((NetworkDrive)t.Tag).DriveLetter != "S:").Select(t => (CheckBox)t.GetControlFromPosition(0, 0)))
                    box.Checked = true;
                Ui.Find<Button>(group, "btnRemove").PerformClick();
            });
            Ui.WaitFor(() => Letters("alice").Length == 1);
            Assert.Equal(new[] { "S:" }, Ui.Server.DrivesOf(Ui.Server.Devices.Single(d => d.HostName == "ACCOUNTS-PC")).Where(d => d.Username == "alice").Select(d => d.DriveLetter));
        }

        [Fact]
        public void ALetterInUseOrAWrongPasswordIsRefused()
        {
            Add("bob", "S:", @"\\fileserver\projects", "");
            Ui.WaitFor(() => LastLog() != null && LastLog().StartsWith("Fault"));
            Assert.Contains("DriveLetterInUse", LastLog());

            Add("bob", "T:", @"\\fileserver\shared", "wrong");
            Ui.WaitFor(() => LastLog().Contains("password"));
            Assert.Equal(new[] { "S:" }, Letters("bob"));
        }
    }
}
