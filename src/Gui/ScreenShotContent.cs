using System.Drawing;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// Shows the screenshot of a device.
    /// </summary>
    internal partial class ScreenShotContent : BaseContent, IScreenShotPadView
    {
        public ScreenShotContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = "Screenshot - " + deviceWorkPadVM.Device.HostName;
        }

        public Image Image
        {
            get { return pictureBox.Image; }
        }

        public void ShowScreenShot(Image image)
        {
            pictureBox.Image = image;
        }
    }
}
