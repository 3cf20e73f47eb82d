using System;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.Gui;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class SummaryTests
    {
        private readonly RemoteHomeContent _pad;

        public SummaryTests()
        {
            Ui.Start();
            _pad = Ui.Run(() => Ui.Form.Pads.OfType<RemoteHomeContent>().Single());
        }

        private void Select(string hostName)
        {
            Ui.Run(() => { Ui.Form.SelectedDevice = Ui.Form.DeviceList.Devices.Single(d => d.HostName == hostName); });
        }

        private string Value(string name)
        {
            var found = _pad.Controls.Find(name, true);
            return found.Length == 1 ? found[0].Text : null;
        }

        /// <summary>
        /// Which star the summary shows. (The panel holding both is shown through a data binding
        /// that Mono does not refresh, so each star's own visibility is read.)
        /// </summary>
        private string Star()
        {
            var gold = Ui.Find<PictureBox>(_pad, "pictureStar");
            var grey = Ui.Find<PictureBox>(_pad, "pictureStarGrey");
            return Shown(gold) == Shown(grey) ? "both" : Shown(gold) ? "gold" : "grey";
        }

        private static bool Shown(Control control)
        {
            return (bool)typeof(Control).GetField("is_visible", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
        }

        [Fact]
        public void ShowsTheAuditTheAgentReports()
        {
            Select(Environment.MachineName);
            Ui.WaitFor(() => !string.IsNullOrEmpty(Value("valOperatingSystem")));
            Assert.Equal(Environment.UserName + " is logged on", Ui.Run(() => Value("valUser")));
            Assert.Matches(@"^[\d.,]+ (MB|GB)$", Ui.Run(() => Value("valMemory")));
            Assert.Equal("127.0.0.1", Ui.Run(() => Value("valLastknownIP")));
            Assert.Equal("Head office", Ui.Run(() => Value("valProfile")));
        }

        [Fact]
        public void RefreshTurnsTheSpinnerWhileTheAuditIsFetchedAgain()
        {
            Select("ACCOUNTS-PC");
            Ui.WaitFor(() => !string.IsNullOrEmpty(Value("valOperatingSystem")) && !Ui.Form.SelectedDevice.AuditBusy);
            Assert.True(Ui.Run(() =>
            {
                Ui.Raise(_pad, "btnRefreshAudit_Click", EventArgs.Empty);
                return Ui.Find<Control>(_pad, "spinningProgressBig").Visible && Ui.Form.SelectedDevice.AuditBusy;
            }));
            Ui.WaitFor(() => !Ui.Find<Control>(_pad, "spinningProgressBig").Visible && !Ui.Form.SelectedDevice.AuditBusy);
        }

        [Fact]
        public void TheStarMakesTheDeviceAFavouriteThatStaysOne()
        {
            Select("WAREHOUSE-LT");
            Ui.WaitFor(() => !Ui.Form.SelectedDevice.AuditBusy && Star() == "grey");
            Ui.Run(() => Ui.Raise(_pad, "pictureStarGrey_Click", EventArgs.Empty));
            Ui.WaitFor(() => Ui.Form.SelectedDevice.Favourite);
            Assert.True(Ui.Server.Devices.Single(d => d.HostName == "WAREHOUSE-LT").Favourite);

            Select("ACCOUNTS-PC");
            Select("WAREHOUSE-LT");
            Ui.WaitFor(() => !Ui.Form.SelectedDevice.AuditBusy);
            Assert.Equal("gold", Ui.Run(() => Star()));

            Ui.Run(() => Ui.Raise(_pad, "pictureStar_Click", EventArgs.Empty));
            Ui.WaitFor(() => !Ui.Form.SelectedDevice.Favourite);
            Assert.False(Ui.Server.Devices.Single(d => d.HostName == "WAREHOUSE-LT").Favourite);
        }

        [Fact]
        public void ANetworkNodeShowsTheNetworkDeviceTable()
        {
            Select("CORE-SWITCH");
            Ui.WaitFor(() => Ui.Find<Control>(_pad, "networkDeviceTableLayoutPanel").Visible);
            Assert.False(Ui.Run(() => Ui.Find<Control>(_pad, "deviceTableLayoutPanel").Visible));
            Assert.Equal("NetworkNode", Ui.Run(() => Value("lblTypeVal")));
        }
    }
}
