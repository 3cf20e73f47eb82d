/*
 * Screenshot remote-tool pad that passes captured images to its view.
 */
using System.Drawing;

using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels {
    internal class ScreenShotPadVM : RemoteToolPadVM {
        public ScreenShotPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM) : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM) {
        }
		
		/// <summary>
		/// Casts the view to the screenshot view, so this pad must be attached to one.
		/// </summary>
		public void ShowScreenShot(Image image) {
			((IScreenShotPadView)View).ShowScreenShot(image);
		}
    }
}
