using System;
using System.Drawing;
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

        /// <summary>
        /// Selects the device in the list; the summary is the document shown.
        /// </summary>
        private void Select(string hostName)
        {
            Ui.Run(() =>
            {
                Ui.Form.SelectedDevice = Ui.Form.DeviceList.Devices.Single(d => d.HostName == hostName);
                _pad.Activate();
            });
        }

        private string Value(string name)
        {
            var found = _pad.Controls.Find(name, true);
            return found.Length == 1 ? found[0].Text : null;
        }

        private Control Control(string name)
        {
            return Ui.Find<Control>(_pad, name);
        }

        /// <summary>
        /// Which star the summary shows, or the spinner over it.
        /// </summary>
        private string Star()
        {
            var gold = Control("pictureStar").Visible;
            var grey = Control("pictureStarGrey").Visible;
            return Control("spinningProgressFavourite").Visible ? "busy" : gold == grey ? "both or none" : gold ? "gold" : "grey";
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
            Ui.WaitFor(() => !string.IsNullOrEmpty(Value("valOperatingSystem")) && Control("btnRefreshAudit").Visible && Control("btnRefreshAudit").Enabled && !Control("spinningProgressBig").Visible);
            Assert.True(Ui.Run(() =>
            {
                Ui.Find<Button>(_pad, "btnRefreshAudit").PerformClick();
                return Control("spinningProgressBig").Visible && !Control("btnRefreshAudit").Enabled;
            }));
            Ui.WaitFor(() => !Control("spinningProgressBig").Visible && Control("btnRefreshAudit").Enabled);
        }

        [Fact]
        public void TheStarMakesTheDeviceAFavouriteThatStaysOne()
        {
            Select("WAREHOUSE-LT");
            Ui.WaitFor(() => !Ui.Form.SelectedDevice.AuditBusy && Star() == "grey");
            Ui.Run(() => Ui.Click(Control("pictureStarGrey")));
            Ui.WaitFor(() => Star() == "gold");
            Assert.True(Ui.Server.Devices.Single(d => d.HostName == "WAREHOUSE-LT").Favourite);

            Select("ACCOUNTS-PC");
            Select("WAREHOUSE-LT");
            Ui.WaitFor(() => !Ui.Form.SelectedDevice.AuditBusy);
            Assert.Equal("gold", Ui.Run(() => Star()));

            Ui.Run(() => Ui.Click(Control("pictureStar")));
            Ui.WaitFor(() => Star() == "grey");
            Assert.False(Ui.Server.Devices.Single(d => d.HostName == "WAREHOUSE-LT").Favourite);
        }

        [Fact]
        public void AnOfflineDeviceShowsWhyItHasNoAudit()
        {
            Select("RECEPTION");
            Ui.WaitFor(() => _pad.ErrorText == "RECEPTION is offline.");
            Assert.Equal("RECEPTION is offline.", Ui.Run(() => _pad.GetChildAtPoint(new Point(5, _pad.ClientSize.Height - 5)).Text));
            Select("ACCOUNTS-PC");
            Ui.WaitFor(() => _pad.ErrorText == null);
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
