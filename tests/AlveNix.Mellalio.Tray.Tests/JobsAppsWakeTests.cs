using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class JobsAppsWakeTests
    {
        public JobsAppsWakeTests()
        {
            Ui.Start();
        }

        private static string Cell(ListView list, string name, int column)
        {
            return Ui.Run(() => list.Items.Cast<ListViewItem>().Single(i => i.Text == name).SubItems[column].Text);
        }

        [Fact]
        public void AJobRunsWithItsParameterAndAFailingJobShowsItsFailure()
        {
            var pad = Ui.Open<JobContent>("ACCOUNTS-PC", new RemoteToolActivatedArgs(RemoteTools.JobManager));
            var jobs = Ui.Run(() => Ui.Find<ListView>(pad, "lvJobs"));
            Ui.WaitFor(() => jobs.Items.Count == 4);

            Ui.Run(() =>
            {
                jobs.Items.Cast<ListViewItem>().Single(i => i.Text == "Say hello").Selected = true;
                Ui.Find<DataGridView>(pad, "gridParameters").Rows[0].Cells[1].Value = "Ada";
                Ui.Find<Button>(pad, "btnRun").PerformClick();
            });
            Ui.WaitFor(() => Cell(jobs, "Say hello", 1) == "Hello, Ada");

            Ui.Run(() =>
            {
                jobs.Items.Cast<ListViewItem>().Single(i => i.Text == "Failing job").Selected = true;
                Ui.Find<DataGridView>(pad, "gridParameters").Rows[0].Cells[1].Value = "/no/such/folder";
                Ui.Find<Button>(pad, "btnRun").PerformClick();
            });
            Ui.WaitFor(() => Cell(jobs, "Failing job", 1).StartsWith("Failed (exit code"));
            Assert.Contains("/no/such/folder", Cell(jobs, "Failing job", 1));
        }

        [Fact]
        public void AnAppIsMarkedRunningThenDone()
        {
            var pad = Ui.Run(() => Ui.Form.Pads.OfType<MyAppsContent>().Single());
            var apps = Ui.Run(() => Ui.Find<ListView>(pad, "lvApps"));
            Assert.Equal(new[] { "Show date", "Short pause" }, Ui.Run(() => apps.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
            Ui.Run(() =>
            {
                apps.Items.Cast<ListViewItem>().Single(i => i.Text == "Short pause").Selected = true;
                Ui.Find<Button>(pad, "btnRun").PerformClick();
            });
            Assert.Equal("Running", Cell(apps, "Short pause", 1));
            Ui.WaitFor(() => Cell(apps, "Short pause", 1) == "Done");
        }

        [Fact]
        public void WakingAnOfflineDeviceShowsItOnline()
        {
            var pad = Ui.Open<WakeOnLanContent>("ACCOUNTS-PC", new RemoteToolActivatedArgs(RemoteTools.WakeOnLan));
            var devices = Ui.Run(() => Ui.Find<ListView>(pad, "lstDevices"));
            Assert.Equal("Offline", Cell(devices, "RECEPTION", 1));
            Ui.Run(() =>
            {
                devices.Items.Cast<ListViewItem>().Single(i => i.Text == "RECEPTION").Checked = true;
                Ui.Find<Button>(pad, "btnWake").PerformClick();
            });
            Ui.WaitFor(() => Cell(devices, "RECEPTION", 1) == "Online");
            Assert.Equal("ACCOUNTS-PC", Ui.Run(() => Ui.Form.SelectedDevice.HostName));
        }
    }
}
