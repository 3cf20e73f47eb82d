using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class ServicesTests
    {
        private const string Host = "ACCOUNTS-PC";
        private readonly RemoteServicesContent _pad;
        private readonly ListView _list;

        public ServicesTests()
        {
            Ui.Start();
            _pad = Ui.Open<RemoteServicesContent>(Host, new RemoteToolActivatedArgs(RemoteTools.ServiceManager));
            _list = Ui.Run(() => Ui.Find<ListView>(_pad, "listViewServices"));
            Ui.WaitFor(() => _list.Items.Count == 5);
        }

        private string[] Row(string displayName)
        {
            return Ui.Run(() => _list.Items.Cast<ListViewItem>().Single(i => i.Text == displayName).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
        }

        /// <summary>
        /// Selects the service and clicks the button; returns what the progress window says.
        /// </summary>
        private string Click(string displayName, string button)
        {
            return Ui.Run(() =>
            {
                var item = _list.Items.Cast<ListViewItem>().Single(i => i.Text == displayName);
                item.Selected = true;
                Ui.Find<Button>(_pad, button).PerformClick();
                return Application.OpenForms.OfType<ServiceProgressForm>().LastOrDefault()?.Message;
            });
        }

        private string Activity()
        {
            return Ui.Run(() => _pad.DeviceWorkPadVM.Device.ActivityTracker.ToString());
        }

        private ServiceControllerStatus AgentStatus(string serviceName)
        {
            var device = Ui.Server.Devices.Single(d => d.HostName == Host);
            return Ui.Server.ServicesOf(device).Single(s => s.ServiceName == serviceName).Status;
        }

        [Fact]
        public void ListsTheAgentsServicesWithStatusAndStartupType()
        {
            Assert.Equal(new[] { "Print Spooler", "Queues print jobs.", "Running", "Automatic" }, Row("Print Spooler"));
            Assert.Equal(new[] { "Remote Registry", "Lets remote users change the registry.", "Stopped", "Disabled" }, Row("Remote Registry"));
        }

        [Fact]
        public void StopShowsProgressThenStoppedAndLogsTheActivity()
        {
            Assert.Equal("Stopping Print Spooler on " + Host + "...", Click("Print Spooler", "btnStopService"));
            Ui.WaitFor(() => Row("Print Spooler")[2] == "Stopped");
            Assert.Equal(ServiceControllerStatus.Stopped, AgentStatus("Spooler"));
            Assert.False(Ui.Run(() => Ui.Find<Button>(_pad, "btnStopService").Enabled));
            Assert.True(Ui.Run(() => Ui.Find<Button>(_pad, "btnStartService").Enabled));
            Assert.Contains("service Spooler stopped", Activity());

            Click("Print Spooler", "btnStartService");
            Ui.WaitFor(() => Row("Print Spooler")[2] == "Running");
        }

        [Fact]
        public void PauseAndRestart()
        {
            Click("Server", "btnPauseService");
            Ui.WaitFor(() => Row("Server")[2] == "Paused");

            Click("Windows Update", "btnRestartService");
            Ui.WaitFor(() => Activity().Contains("service wuauserv started"));
            Ui.WaitFor(() => Row("Windows Update")[2] == "Running");
            Assert.Contains("service wuauserv stopped", Activity());
            Assert.Equal(ServiceControllerStatus.Running, AgentStatus("wuauserv"));
        }

        [Fact]
        public void PropertiesChangeTheStartupType()
        {
            Ui.Run(() =>
            {
                Ui.WhenOpen<ServicePropertiesForm>(form =>
                {
                    form.cmbStartupType.SelectedItem = "Manual";
                    form.btnOK.PerformClick();
                });
                _list.Items.Cast<ListViewItem>().Single(i => i.Text == "Print Spooler").Selected = true;
                Ui.Find<Button>(_pad, "btnPropertyEdit").PerformClick();
            });
            Ui.WaitFor(() => Row("Print Spooler")[3] == "Manual");
        }

        [Fact]
        public void ARefusedChangeShowsTheErrorAndThePadStaysUsable()
        {
            // Someone else stopped the service on the device since the list was fetched.
            Ui.Server.ServicesOf(Ui.Server.Devices.Single(d => d.HostName == Host)).Single(s => s.ServiceName == "Spooler").Status = ServiceControllerStatus.Stopped;
            Click("Print Spooler", "btnStopService");
            Ui.WaitFor(() => _pad.ErrorText != null);
            Assert.Contains("already Stopped", Ui.Run(() => _pad.ErrorText));

            Assert.True(Ui.Run(() => Ui.Find<Button>(_pad, "btnStopService").Enabled));
            Click("Windows Time", "btnStartService");
            Ui.WaitFor(() => Row("Windows Time")[2] == "Running");
        }
    }
}
