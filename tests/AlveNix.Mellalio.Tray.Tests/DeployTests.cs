using System;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent.Deployment;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class DeployTests
    {
        private readonly RemoteDeployContent _pad;
        private readonly DataGridView _hosts;
        private readonly DataGridView _jobs;

        public DeployTests()
        {
            Ui.Start();
            Ui.Server.StepDelay = 50;
            _pad = Ui.Open<RemoteDeployContent>("ACCOUNTS-PC", new RemoteToolActivatedArgs(RemoteTools.Deploy));
            _hosts = Ui.Run(() => Ui.Find<DataGridView>(_pad, "gridProbedDevices"));
            _jobs = Ui.Run(() => Ui.Find<DataGridView>(_pad, "gridDeployJobs"));
        }

        private void Click(string button)
        {
            Ui.Run(() => Ui.Find<Button>(_pad, button).PerformClick());
        }

        private string[] Hosts()
        {
            return Ui.Run(() => _hosts.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray());
        }

        private string Job(string host)
        {
            return Ui.Run(() => _jobs.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells[0].Value == host).Select(r => (string)r.Cells[3].Value).FirstOrDefault());
        }

        private void EnterCredentials(string user, string password)
        {
            Ui.Run(() =>
            {
                Ui.WhenOpen<DeploySettingsForm>(form =>
                {
                    Ui.Find<TextBox>(form, "txtUser").Text = user;
                    Ui.Find<TextBox>(form, "txtPass").Text = password;
                    Ui.Find<Button>(form, "btnOK").PerformClick();
                });
                Ui.Find<Button>(_pad, "btnSettings").PerformClick();
            });
        }

        [Fact]
        public void ScansDeploysToTickedAndTypedHostsAndFollowsTheJobs()
        {
            EnterCredentials(@"OFFICE\admin", "secret");
            Ui.WaitFor(() => Ui.Find<Button>(_pad, "btnScan").Enabled);

            Click("btnScan");
            Ui.WaitFor(() => Hosts().Length == 4 && !Ui.Find<Button>(_pad, "btnCancel").Visible);
            Assert.Equal(new[] { "PRINTSRV", "LAB-PC1", "LAB-PC2", "KIOSK" }, Hosts());

            Ui.Run(() =>
            {
                _hosts.Rows[0].Cells[0].Value = true;
                _hosts.Rows[2].Cells[0].Value = true;
                Ui.Find<Button>(_pad, "btnAddToQueue").PerformClick();
            });
            Ui.Run(() =>
            {
                Ui.WhenOpen<DeployManualAddForm>(form =>
                {
                    form.txtHosts.Text = "10.0.0.9";
                    form.btnOK.PerformClick();
                });
                Ui.Find<Button>(_pad, "btnManualAdd").PerformClick();
            });
            Ui.WaitFor(() => new[] { "PRINTSRV", "LAB-PC2", "10.0.0.9" }.All(h => Job(h) == "Install successful"));

            Click("btnClearDeployJobs");
            Assert.Equal(0, Ui.Run(() => _jobs.Rows.Count));
        }

        [Fact]
        public void AfterAScanTheHeaderBoxTicksAndThenClearsEveryRow()
        {
            Click("btnScan");
            Ui.WaitFor(() => Hosts().Length == 4 && !Ui.Find<Button>(_pad, "btnCancel").Visible);
            var header = Ui.Run(() => Ui.Find<CheckBox>(_hosts, "checkboxHeader"));
            Func<bool[]> ticks = () => Ui.Run(() => _hosts.Rows.Cast<DataGridViewRow>().Select(r => (bool)r.Cells[0].Value).ToArray());
            Ui.Run(() => Ui.Press(header));
            Assert.Equal(new[] { true, true, true, true }, ticks());
            Ui.Run(() => Ui.Press(header));
            Assert.Equal(new[] { false, false, false, false }, ticks());
            Assert.Equal(CheckState.Unchecked, Ui.Run(() => header.CheckState));
        }

        [Fact]
        public void SettingsSavedAgainWithoutRetypingThePasswordKeepIt()
        {
            var device = Ui.Server.Devices.Single(d => d.HostName == "ACCOUNTS-PC").Id;
            Func<DeploySettings> stored = () => (DeploySettings)Ui.Server.Request(device, new DeploySettingsRequest());
            EnterCredentials(@"OFFICE\admin", "secret");
            Ui.WaitFor(() => stored().Password == "secret");
            var first = stored();
            Ui.Run(() =>
            {
                Ui.WhenOpen<DeploySettingsForm>(form => Ui.Find<Button>(form, "btnOK").PerformClick());
                Ui.Find<Button>(_pad, "btnSettings").PerformClick();
            });
            Ui.WaitFor(() => stored() != first);
            Assert.Equal("secret", stored().Password);
        }

        [Fact]
        public void ADeployWithoutCredentialsEndsInTheCredentialsError()
        {
            Ui.Run(() =>
            {
                Ui.WhenOpen<DeployManualAddForm>(form =>
                {
                    form.txtHosts.Text = "LAB-PC1";
                    form.btnOK.PerformClick();
                });
                Ui.Find<Button>(_pad, "btnManualAdd").PerformClick();
            });
            Ui.WaitFor(() => Job("LAB-PC1") == "Skipped - Login credentials required");
        }

        [Fact]
        public void CancelStopsARunningScan()
        {
            Ui.Server.StepDelay = 400;
            Click("btnScan");
            Ui.WaitFor(() => Hosts().Length == 1);
            Click("btnCancel");
            System.Threading.Thread.Sleep(1500);
            Assert.Single(Hosts());
            Assert.True(Ui.Run(() => Ui.Find<Button>(_pad, "btnScan").Enabled && !Ui.Find<Button>(_pad, "btnCancel").Visible));
        }
    }
}
