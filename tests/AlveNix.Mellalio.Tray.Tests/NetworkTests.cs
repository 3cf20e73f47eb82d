using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Common.NetworkMonitoring;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using AlveNix.Mellalio.Tray.Gui.NetworkControl;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class NetworkTests
    {
        public NetworkTests()
        {
            Ui.Start();
        }

        private static NetworkControlContent OpenControl(RemoteTools tool)
        {
            var pad = Ui.Open<NetworkControlContent>("CORE-SWITCH", new RemoteToolActivatedArgs(tool));
            Ui.WaitFor(() => Ui.Find<TextBox>(pad, "txtCommunity").Text == "public");
            return pad;
        }

        private static string[] Run(NetworkControlContent pad, string tool)
        {
            Ui.Run(() => Ui.Find<Button>(pad, "btnStart").PerformClick());
            Ui.WaitFor(() => pad.GetLogEvents().Any(l => l.EndsWith("finished.") || l.StartsWith("Failed")));
            return Ui.Run(() => pad.GetLogEvents());
        }

        [Fact]
        public void SnmpGetWalkAndPingLogTheirResultsAndSettingsAreKept()
        {
            var get = OpenControl(RemoteTools.SnmpGet);
            Ui.Run(() => { Ui.Find<TextBox>(get, "txtOid").Text = "1.3.6.1.2.1.1.5.0"; });
            Assert.Contains("1.3.6.1.2.1.1.5.0 = CORE-SWITCH", Run(get, "SnmpGet"));
            Ui.Run(() => Ui.Find<Button>(get, "btnSave").PerformClick());
            Ui.WaitFor(() => get.GetLogEvents().Contains("Settings saved."));
            Ui.Run(() => get.Close());
            get = OpenControl(RemoteTools.SnmpGet);
            Assert.Equal("1.3.6.1.2.1.1.5.0", Ui.Run(() => Ui.Find<TextBox>(get, "txtOid").Text));

            var walk = OpenControl(RemoteTools.SnmpWalk);
            Assert.Equal(4, Run(walk, "SnmpWalk").Length);

            var ping = OpenControl(RemoteTools.Ping);
            Assert.Contains(Run(ping, "Ping"), l => l.StartsWith("Reply from CORE-SWITCH (127.0.0.1)"));
        }

        [Fact]
        public void ARunEndsStoppedWithItsSettingsEditableAndLogsOnlyInItsOwnPad()
        {
            var ping = OpenControl(RemoteTools.Ping);
            var get = OpenControl(RemoteTools.SnmpGet);
            Run(get, "SnmpGet");
            Ui.WaitFor(() => Ui.Find<Label>(get, "lblStatus").Text == "Stopped");
            Assert.True(Ui.Run(() => Ui.Find<TextBox>(get, "txtCommunity").Enabled && Ui.Find<TextBox>(get, "txtOid").Enabled));
            Assert.Empty(Ui.Run(() => ping.GetLogEvents()));
        }

        [Fact]
        public void StartWhileOfflineLogsTheFailure()
        {
            var pad = OpenControl(RemoteTools.Ping);
            Ui.Server.Execute("offline");
            Assert.Equal("Failed: The server cannot be reached.", Run(pad, "Ping").Last());
        }

        [Fact]
        public void ANetworkTunnelFromCsmOpensNetworkControlOnTheNodeAndItsClientOnTheLink()
        {
            Ui.Server.Execute("tunnel 5 ssh");
            Ui.WaitFor(() => Ui.Form.Pads.OfType<NetworkControlContent>().Any(p => p.DeviceWorkPadVM.Device.HostName == "CORE-SWITCH"));
            var pad = Ui.Run(() => Ui.Form.Pads.OfType<NetworkControlContent>().Single());
            var log = Ui.Run(() => pad.GetLogEvents());
            var url = new System.Uri(log.First().Substring("Tunnel: ".Length));
            Assert.Equal("ssh", url.Scheme);
            using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", url.Port))
                Assert.True(client.Connected);
            Assert.Equal("NetworkControl: TTY client not found at any of the locations", log.Last());
        }

        [Fact]
        public void MonitorsShowAreEditedAndPushedAndRefreshThemselves()
        {
            var pad = Ui.Open<NetworkMonitoringContent>("CORE-SWITCH", new RemoteToolActivatedArgs(RemoteTools.NetworkMonitoring));
            var tree = Ui.Run(() => Ui.Find<TreeView>(pad, "tvDocument"));
            Ui.WaitFor(() => tree.Nodes.Count == 2);
            Assert.Equal(new[] { "CORE-SWITCH (127.0.0.5)", "UPLINK (127.0.0.5)" }, Ui.Run(() => tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));

            Ui.Run(() =>
            {
                tree.SelectedNode = tree.Nodes[1].Nodes[0];
                Ui.Find<TextBox>(pad, "txtOid").Text = "1.3.6.1.2.1.1.3.0";
                Ui.Find<Button>(pad, "btnApply").PerformClick();
                Ui.Find<Button>(pad, "btnPush").PerformClick();
            });
            var node = Ui.Server.Devices.Single(d => d.HostName == "CORE-SWITCH");
            Ui.WaitFor(() => ((SnmpDocumentStruct)Ui.Server.Request(node.Id, new SnmpDocumentRequest())).Devices[1].Monitors[0].Oid == "1.3.6.1.2.1.1.3.0");

            Ui.Run(() =>
            {
                tree.SelectedNode = tree.Nodes[0];
                Ui.Find<CheckBox>(pad, "chkAutoRefresh").Checked = true;
            });
            Ui.WaitFor(() => tree.Nodes[0].Nodes[0].Text.EndsWith(": 1000"));
            Ui.WaitFor(() => tree.Nodes[0].Nodes[0].Text.EndsWith(": 2000"));
            Ui.Run(() => { Ui.Find<CheckBox>(pad, "chkAutoRefresh").Checked = false; });
            var stopped = Ui.Run(() => tree.Nodes[0].Nodes[0].Text);
            System.Threading.Thread.Sleep(2500);
            Assert.Equal(stopped, Ui.Run(() => tree.Nodes[0].Nodes[0].Text));

            // Selecting another device unticks auto refresh, which stops where it was started.
            Ui.Run(() => { Ui.Find<CheckBox>(pad, "chkAutoRefresh").Checked = true; });
            Ui.WaitFor(() => tree.Nodes[0].Nodes[0].Text != stopped);
            Ui.Run(() => { tree.SelectedNode = tree.Nodes[1]; });
            Assert.False(Ui.Run(() => Ui.Find<CheckBox>(pad, "chkAutoRefresh").Checked));
            stopped = Ui.Run(() => tree.Nodes[0].Nodes[0].Text);
            System.Threading.Thread.Sleep(2500);
            Assert.Equal(stopped, Ui.Run(() => tree.Nodes[0].Nodes[0].Text));
        }
    }
}
