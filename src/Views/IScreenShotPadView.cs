/*
 * View contract with a single method for displaying a screenshot image.
 */
using System.Drawing;

namespace AlveNix.Mellalio.Tray.Views {
	interface IScreenShotPadView {
		void ShowScreenShot(Image image);
	}
}
