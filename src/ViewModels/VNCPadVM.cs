using System;
using System.ComponentModel;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Communications;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Gui;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// A VNC session on a device through a relay link, and the state of the device's mirror
    /// driver.
    /// </summary>
    internal class VNCPadVM : RemoteToolPadVM
    {
        public VNCPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            ((IVNCPadView)View).MirrorDriverStatus += VNCPadVM_MirrorDriverStatus;
        }

        /// <summary>
        /// Asks the relay for a link to the device's VNC server and connects the view to it.
        /// </summary>
        public void Connect(bool viewOnly)
        {
            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += (s, a) => a.Result = GuiImpl.Instance.Shell.RelayManage.AddListeningRelayLink(CommsTypeEnum.VNC, Device.Device.Id, 5900, "127.0.0.1", "");
                worker.RunWorkerCompleted += (s, a) =>
                {
                    var response = a.Error == null ? (ChangeRelayResponse)a.Result : new ChangeRelayResponse(a.Error.Message, 0, false, string.Empty, false);
                    if (response.Successful)
                        ((IVNCPadView)View).VNCResult(response, viewOnly);
                    else
                        View.Error(response.Message);
                };
                worker.RunWorkerAsync();
            }
        }

        internal void VNCPadVM_MirrorDriverStatus(object sender, EventArgs e)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error == null)
                    ((IVNCPadView)View).SessionInformation((VncSession)a.Result);
                else
                    View.Error(a.Error.Message);
            }, new VncSessionRequest());
        }
    }
}
