using System;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using AlveNix.Mellalio.Tray.Properties;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class RemoteDesktopTests
    {
        private RdpContent _pad;

        public RemoteDesktopTests()
        {
            Ui.Start();
            Ui.Server.Execute("connect 2");
            Ui.WaitFor(() => Ui.Form.SelectedDevice != null && Ui.Form.SelectedDevice.Connected);
            Open();
        }

        private void Open()
        {
            _pad = Ui.Open<RdpContent>("ACCOUNTS-PC", new RDPToolActivatedArgs(RemoteTools.RDP, false));
        }

        private T Find<T>(string name) where T : Control
        {
            return Ui.Run(() => Ui.Find<T>(_pad, name));
        }

        private void LogOn(string user, string password)
        {
            Ui.Run(LogOnAction(user, password));
        }

        private Action LogOnAction(string user, string password)
        {
            return () =>
            {
                Ui.Find<ComboBox>(_pad, "comboBoxLogonUser").Text = user;
                Ui.Find<TextBox>(_pad, "textBoxPassword").Text = password;
                Ui.Find<Button>(_pad, "btnLogon").PerformClick();
            };
        }

        private string Session()
        {
            return Ui.Run(() => ((MSTSCLib.RdpClientControl)_pad.Protocol.Control).ConnectedTo);
        }

        [Fact]
        public void LogsOnThroughTheRelayAndRemembersThePassword()
        {
            Assert.True(Ui.Run(() => Ui.Find<Button>(_pad, "btnLogon").Enabled));
            Ui.Run(() => { Ui.Find<CheckBox>(_pad, "chkRememberRDP").Checked = true; });
            LogOn("alice", "alice-pw");
            Ui.WaitFor(() => Session() == "alice@ACCOUNTS-PC");
            Assert.False(Ui.Run(() => Ui.Find<Panel>(_pad, "pnlConnecting").Visible));

            Ui.Run(() => _pad.Close());
            Open();
            Assert.Equal("alice", Ui.Run(() => Ui.Find<ComboBox>(_pad, "comboBoxLogonUser").Text));
            Ui.Run(() => { Ui.Find<ComboBox>(_pad, "comboBoxLogonUser").SelectedItem = "alice"; });
            Assert.Equal("alice-pw", Ui.Run(() => Ui.Find<TextBox>(_pad, "textBoxPassword").Text));

            // Unticking Remember asks, then drops the device's stored passwords.
            Ui.CloseTaskDialog(() => { Ui.Find<CheckBox>(_pad, "chkRememberRDP").Checked = false; }, DialogResult.Yes);
            Assert.Empty(Ui.Run(() => Ui.Find<ComboBox>(_pad, "comboBoxLogonUser").Items));
            Assert.Empty(AlveNix.Mellalio.Tray.Protocols.RdpProtocol.TheCredentialStore.GetStoreForDevice(10002).Users);
        }

        [Fact]
        public void AWrongPasswordSaysTheLoginFailedAndTheLogonPanelComesBack()
        {
            LogOn("alice", "wrong");
            Ui.WaitFor(() => Find<Label>("lblConnection").Text == Resources.rdp_content_login_failed);
            Assert.True(Ui.Run(() => Ui.Find<Panel>(_pad, "pnlConnecting").Visible && Ui.Find<Control>(_pad, "mainPanel").Enabled));
        }

        [Fact]
        public void AUserWithoutAPasswordIsAskedForBoth()
        {
            Assert.Contains(Resources.mess_enteruserandpass, Ui.CloseTaskDialog(LogOnAction("alice", "")));
            Assert.Null(Ui.Run(() => _pad.Protocol == null ? null : ((MSTSCLib.RdpClientControl)_pad.Protocol.Control).ConnectedTo));
        }

        [Fact]
        public void NlaIsRememberedForTheDevice()
        {
            Ui.Run(() => { Ui.Find<CheckBox>(_pad, "chkUseNLA").Checked = true; });
            Assert.Contains(10002L, Settings.Default.RdpDeviceNLAChecked.Cast<long>());
            Ui.Run(() => { Ui.Find<CheckBox>(_pad, "chkUseNLA").Checked = false; });
            Assert.DoesNotContain(10002L, Settings.Default.RdpDeviceNLAChecked.Cast<long>());
        }

        [Fact]
        public void RemovingTheRelayEndsTheSessionAndTheSamePadLogsOnAgain()
        {
            LogOn("admin", "admin-pw");
            Ui.WaitFor(() => Session() == "admin@ACCOUNTS-PC");
            Ui.Server.Execute("relayremoved 2");
            Ui.WaitFor(() => Session() == null && Ui.Find<Panel>(_pad, "pnlConnecting").Visible);

            LogOn("admin", "admin-pw");
            Ui.WaitFor(() => Session() == "admin@ACCOUNTS-PC" && !Ui.Find<Panel>(_pad, "pnlConnecting").Visible);
        }

        [Fact]
        public void LogOnFollowsTheConnectionOfAPadOpenedBeforeIt()
        {
            _pad = Ui.Open<RdpContent>("WAREHOUSE-LT", new RDPToolActivatedArgs(RemoteTools.RDP, false));
            Assert.False(Find<Button>("btnLogon").Enabled);
            Ui.Server.Execute("connect 4");
            Ui.WaitFor(() => Ui.Find<Button>(_pad, "btnLogon").Enabled);
            LogOn("bob", "bob-pw");
            Ui.WaitFor(() => Session() == "bob@WAREHOUSE-LT");
        }
    }
}
