using System.Linq;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            Ui.Start();
        }

        [Fact]
        public void ListsTheServersDevicesAndDocksAToolOpenedOnOne()
        {
            Assert.Equal(new[] { "Head office", "Warehouse" }, Ui.Run(() => Ui.Form.DeviceList.Profiles.Select(p => p.ToString()).ToArray()));
            Assert.Equal(Ui.Server.Devices.Select(d => d.HostName), Ui.Run(() => Ui.Form.DeviceList.Devices.Select(d => d.HostName).ToArray()));

            Ui.Run(() =>
            {
                Ui.Form.SelectedDevice = Ui.Form.DeviceList.Devices[0];
                Ui.Form.ActivateTool(new RemoteToolActivatedArgs(RemoteTools.ScreenShot));
            });

            Ui.WaitFor(() => Ui.Form.Pads.OfType<ScreenShotContent>().Any(p => p.Image != null));
            var pad = Ui.Run(() => Ui.Form.Pads.OfType<ScreenShotContent>().Single());
            Assert.Equal(DockState.Document, Ui.Run(() => pad.DockState));
            Assert.Same(Ui.Run(() => Ui.Form.DeviceList.Devices[0]), Ui.Run(() => pad.DeviceWorkPadVM.Device));
        }
    }
}
