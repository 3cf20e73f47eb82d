using System.Windows.Forms;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using ViewerX;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class VncTests
    {
        public VncTests()
        {
            Ui.Start();
        }

        private static VncViewerControl Open(string host, bool viewOnly, out VncContent pad)
        {
            var opened = Ui.Open<VncContent>(host, new VNCToolActivatedArgs(RemoteTools.VNC, viewOnly));
            Ui.WaitFor(() => opened.ProtocolReady);
            pad = opened;
            return Ui.Run(() => (VncViewerControl)opened.Protocol.Control);
        }

        [Fact]
        public void EachSettingReachesTheViewerAndTheMirrorDriverStatusShows()
        {
            VncContent pad;
            var viewer = Open("ACCOUNTS-PC", false, out pad);
            Assert.StartsWith("ACCOUNTS-PC, monitor 1 of 2, remote input", Ui.Run(() => viewer.Description));

            Ui.Run(() =>
            {
                Ui.Find<CheckBox>(pad, "chkViewOnly").Checked = false;
                Ui.Find<CheckBox>(pad, "chkRemoteInput").Checked = true;
                Ui.Field<ToolStripMenuItem>(pad, "twoFiftySixToolStripMenuItem").PerformClick();
                Ui.Find<Button>(pad, "btnMonitorSwitch").PerformClick();
                Ui.Find<Button>(pad, "btnRefreshScreen").PerformClick();
                Ui.Find<TrackBar>(pad, "trackBarQuality").Value = 0;
            });
            Assert.StartsWith("ACCOUNTS-PC, monitor 2 of 2, remote input on, 256 colours", Ui.Run(() => viewer.Description));
            Ui.WaitFor(() => viewer.Quality == 0 && viewer.Description.EndsWith("quality 0, refreshed 1 times"), 15);

            Ui.WaitFor(() => Ui.Find<Button>(pad, "btnMirrorDriver").Visible);
            Assert.Equal("Mirror Driver: Not Active", Ui.Run(() => Ui.Find<Button>(pad, "btnMirrorDriver").Text));
            Assert.Contains(AlveNix.Mellalio.Tray.Properties.Resources.vnccontent_mdstatus_notactive_info, Ui.CloseTaskDialog(() => Ui.Find<Button>(pad, "btnMirrorDriver").PerformClick()));
        }

        [Fact]
        public void OnAnOfflineDeviceTheToolbarHasNothingToWorkOn()
        {
            var pad = Ui.Open<VncContent>("RECEPTION", new VNCToolActivatedArgs(RemoteTools.VNC, false));
            Ui.WaitFor(() => pad.ErrorText == "RECEPTION is offline.");
            Ui.Run(() => Ui.Find<Button>(pad, "btnRefreshScreen").PerformClick());
            Assert.False(Ui.Run(() => Ui.Find<CheckBox>(pad, "chkViewOnly").Enabled));
        }

        [Fact]
        public void AViewOnlySessionKeepsInputOff()
        {
            VncContent pad;
            var viewer = Open("WAREHOUSE-LT", true, out pad);
            Assert.True(Ui.Run(() => viewer.ViewOnly && Ui.Find<CheckBox>(pad, "chkViewOnly").Checked));
            Assert.Contains("view only", Ui.Run(() => viewer.Description));
        }
    }
}
