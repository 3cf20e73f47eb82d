// Stand-in agent: takes the screenshot of this machine's screen.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private object TakeScreenShot(Device device, ScreenShotRequest request)
        {
            var bounds = Screen.PrimaryScreen.Bounds;
            using (var bitmap = new Bitmap(bounds.Width, bounds.Height))
            using (var stream = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bitmap))
                    g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                bitmap.Save(stream, ImageFormat.Png);
                return new ScreenShotResponse { Png = stream.ToArray() };
            }
        }
    }
}
