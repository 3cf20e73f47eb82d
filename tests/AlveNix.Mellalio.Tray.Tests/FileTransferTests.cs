using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class FileTransferTests : IDisposable
    {
        private readonly string _local = Path.Combine(Path.GetTempPath(), "transfer-" + Guid.NewGuid().ToString("N"));
        private readonly FileTransferContent _pad;

        public FileTransferTests()
        {
            Directory.CreateDirectory(_local);
            File.WriteAllText(Path.Combine(_local, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(_local, "b.txt"), "beta");
            Ui.Start();
            Directory.Delete(Ui.Server.DeviceFolder(2), true);
            _pad = Ui.Open<FileTransferContent>("ACCOUNTS-PC", new RemoteToolActivatedArgs(RemoteTools.FileTransfer));
            Ui.WaitFor(() => Names().Contains("readme.txt"));
            Ui.Run(() => _pad.ShowLocal(_local));
        }

        public void Dispose()
        {
            Directory.Delete(_local, true);
        }

        private string[] Names()
        {
            return Ui.Run(() => Ui.Find<ListView>(_pad, "lvRemote").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        }

        private FileSystemItem[] Items(params string[] names)
        {
            return Ui.Run(() => Ui.Find<ListView>(_pad, "lvRemote").Items.Cast<ListViewItem>().Where(i => names.Contains(i.Text)).Select(i => (FileSystemItem)i.Tag).ToArray());
        }

        private string[] Statuses()
        {
            return Ui.Run(() => Ui.Find<ListView>(_pad, "lvQueue").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray());
        }

        private string Device(string path)
        {
            return Ui.Server.LocalPath(2, path);
        }

        [Fact]
        public void UploadsAndDownloadsFilesAndLogsTheActivity()
        {
            Assert.True(Ui.Run(() => Ui.Find<ListView>(_pad, "lvRemote").Width) > 200);
            Ui.Run(() =>
            {
                _pad.Upload(new[] { Path.Combine(_local, "a.txt"), Path.Combine(_local, "b.txt") });
            });
            Ui.WaitFor(() => Ui.Field<System.Collections.IList>(_pad, "_pending").Count == 2);
            Ui.Run(() => _pad.StartUploads());
            // Each side is listed again as the transfers to it end.
            Ui.WaitFor(() => Statuses().Length == 2 && Statuses().All(s => s == "Done"));
            Ui.WaitFor(() => Names().Contains("a.txt") && Names().Contains("b.txt"), 5);
            Ui.Run(() => _pad.Download(Items("readme.txt")));
            Ui.WaitFor(() => Statuses().Length == 3 && Statuses().All(s => s == "Done"));
            Assert.Contains("readme.txt", Ui.Run(() => Ui.Find<ListView>(_pad, "lvLocal").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
            Assert.Equal("beta", File.ReadAllText(Device("/b.txt")));
            Assert.Equal("Files of the stand-in devices.\n", File.ReadAllText(Path.Combine(_local, "readme.txt")));
            var activity = Ui.Run(() => _pad.DeviceWorkPadVM.Device.ActivityTracker.ToString());
            Assert.Contains(Path.Combine(_local, "a.txt"), activity);
            Assert.Contains("/readme.txt", activity);
        }

        [Fact]
        public void AnUploadOverAnExistingNameIsOfferedTheSuggestedName()
        {
            File.WriteAllText(Device("/a.txt"), "old");
            Ui.WhenOpen<Form>(box => box.DialogResult = DialogResult.Yes, "MessageBoxForm");
            Ui.Run(() => _pad.Upload(new[] { Path.Combine(_local, "a.txt") }));
            Ui.WaitFor(() => Ui.Field<System.Collections.Generic.List<AlveNix.Mellalio.Core.Agent.FileManagement.WorkBits.FileTransferEntry>>(_pad, "_pending").Single().ToPath == "/a (1).txt");
            Ui.Run(() => _pad.StartUploads());
            Ui.WaitFor(() => File.Exists(Device("/a (1).txt")) && Statuses().All(s => s == "Done"));
            Assert.Equal("old", File.ReadAllText(Device("/a.txt")));
        }

        /// <summary>
        /// Selects the items of that list by name and clicks the button.
        /// </summary>
        private void Click(string button, string list, params string[] names)
        {
            Ui.Run(() =>
            {
                foreach (ListViewItem item in Ui.Find<ListView>(_pad, list).Items)
                    item.Selected = names.Contains(item.Text);
                Ui.Find<Button>(_pad, button).PerformClick();
            });
        }

        [Fact]
        public void AfterAFolderDownloadUploadsAreCheckedInTheFolderTheyGoTo()
        {
            File.WriteAllText(Path.Combine(_local, "q1.txt"), "local");
            File.WriteAllText(Path.Combine(_local, "readme.txt"), "local");
            Ui.Run(() => _pad.ShowLocal(_local));
            Click("btnDownload", "lvRemote", "reports");
            Ui.WaitFor(() => File.Exists(Path.Combine(_local, "reports", "q1.txt")) && Statuses().All(s => s == "Done"));

            // One name is taken where the files go: one question, answered Yes.
            var asked = false;
            Ui.WhenOpen<Form>(box =>
            {
                asked = true;
                box.DialogResult = DialogResult.Yes;
            }, "MessageBoxForm");
            Click("btnUpload", "lvLocal", "q1.txt", "readme.txt");
            Ui.WaitFor(() => asked);
            System.Threading.Thread.Sleep(500); // the dialog's own loop ends, and the answer is taken
            Click("btnStart", "lvQueue");
            Ui.WaitFor(() => Statuses().Length == 3 && Statuses().All(s => s == "Done"));
            Assert.Equal("local", File.ReadAllText(Device("/q1.txt")));
            Assert.Equal("local", File.ReadAllText(Device("/readme (1).txt")));
            Assert.Equal("Files of the stand-in devices.\n", File.ReadAllText(Device("/readme.txt")));
        }

        [Fact]
        public void ARunningTransferCanBeCancelled()
        {
            File.WriteAllBytes(Path.Combine(_local, "big.bin"), new byte[8 << 20]);
            Ui.Run(() => _pad.Upload(new[] { Path.Combine(_local, "big.bin") }));
            Ui.WaitFor(() => Ui.Field<System.Collections.IList>(_pad, "_pending").Count == 1);
            Ui.Run(() => _pad.StartUploads());
            Ui.WaitFor(() => Statuses().Length == 1 && Statuses()[0].EndsWith("%"));
            Ui.Run(() => _pad.Cancel(new[] { 1 }));
            Ui.WaitFor(() => Statuses()[0] == "Cancelled");
            Ui.WaitFor(() => !File.Exists(Device("/big.bin")));
        }

        [Fact]
        public void MakesRenamesAndDeletesFoldersAndFiles()
        {
            Ui.Run(() => _pad.CreateFolder("New folder"));
            Ui.WaitFor(() => Names().Contains("New folder"));
            Ui.Run(() => _pad.Rename(Items("New folder")[0], "Archive"));
            Ui.WaitFor(() => Names().Contains("Archive") && !Names().Contains("New folder"));
            Assert.True(Directory.Exists(Device("/Archive")));

            Ui.Run(() => _pad.Delete(Items("readme.txt")));
            Ui.WaitFor(() => !Names().Contains("readme.txt"));
            Ui.Run(() => _pad.Delete(Items("Archive", "reports")));
            Ui.WaitFor(() => Names().Length == 0);
            Assert.Empty(Directory.GetFileSystemEntries(Ui.Server.DeviceFolder(2)));
        }

        [Fact]
        public void DownloadsAFolderWithItsContentAndABrowseOfAGoneFolderShowsTheError()
        {
            Ui.Run(() => _pad.Download(Items("reports")));
            Ui.WaitFor(() => File.Exists(Path.Combine(_local, "reports", "q1.txt")) && Statuses().All(s => s == "Done"));

            Directory.Delete(Device("/reports"), true);
            Ui.Run(() => _pad.BrowseRemote(Ui.Find<TreeView>(_pad, "tvRemote").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "reports")));
            Ui.WaitFor(() => _pad.ErrorText != null);
            Assert.Contains("/reports does not exist", Ui.Run(() => _pad.ErrorText));
        }
    }
}
