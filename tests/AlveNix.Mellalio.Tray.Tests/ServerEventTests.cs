using System.Collections.Generic;
using System.Linq;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.ViewModels;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class ServerEventTests
    {
        public ServerEventTests()
        {
            Ui.Start();
        }

        private static bool HasPad(string hostName, RemoteTools tool)
        {
            return Ui.Form.Presenter.WorkSpace.Main.OfType<RemoteToolPadVM>().Any(p => p.Device.HostName == hostName && p.RemoteTool == tool);
        }

        [Fact]
        public void TheWindowShowsWhetherTheProgramIsOnline()
        {
            Ui.Server.Execute("offline");
            Ui.WaitFor(() => Ui.Form.StatusText.StartsWith("Offline"));
            Ui.Server.Execute("online");
            Ui.WaitFor(() => Ui.Form.StatusText.StartsWith("Online"));
        }

        [Fact]
        public void ARemoteTakeoverOpensItsToolUnlessThePolicyIsOnDemand()
        {
            Ui.Server.Execute("policy ondemand");
            Ui.Server.Execute("rto 2 vnc");
            Ui.WaitFor(() => Ui.Form.StatusText.Contains("On-demand"));
            Assert.False(Ui.Run(() => HasPad("ACCOUNTS-PC", RemoteTools.VNC)));

            Ui.Server.Execute("policy normal");
            Ui.Server.Execute("rto 2 vnc");
            Ui.Server.Execute("rto 4 rdp");
            Ui.WaitFor(() => HasPad("ACCOUNTS-PC", RemoteTools.VNC) && HasPad("WAREHOUSE-LT", RemoteTools.RDP));
        }

        [Fact]
        public void AConnectSelectsAndConnectsTheDeviceOnTheWindowsThread()
        {
            var device = Ui.Run(() => Ui.Form.DeviceList.Devices.Single(d => d.HostName == "WAREHOUSE-LT"));
            var changedOffTheWindowsThread = new List<bool>();
            device.PropertyChanged += (s, e) => changedOffTheWindowsThread.Add(Ui.Form.InvokeRequired);
            Ui.Server.Execute("connect 4");
            Ui.WaitFor(() => Ui.Form.SelectedDevice != null && Ui.Form.SelectedDevice.HostName == "WAREHOUSE-LT" && Ui.Form.SelectedDevice.Connected);
            // The server's events come on its own thread; the device is changed on the window's.
            Assert.NotEmpty(changedOffTheWindowsThread);
            Assert.DoesNotContain(true, changedOffTheWindowsThread);
        }

        [Fact]
        public void ASupportRequestSelectsTheDeviceAndSaysSo()
        {
            Ui.Server.Execute("support 2");
            Ui.WaitFor(() => Ui.Form.StatusText.Contains("ACCOUNTS-PC asks for support"));
            Assert.Equal("ACCOUNTS-PC", Ui.Run(() => Ui.Form.SelectedDevice.HostName));
        }
    }
}
