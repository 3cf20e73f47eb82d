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
    /// A remote desktop session on a device: when the view starts it, asks the relay for a link
    /// to the device's RDP port.
    /// </summary>
    internal class RDPPadVM : RemoteToolPadVM
    {
        public RDPPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        /// <summary>
        /// Whether to log on to the device's console session, as the tool was opened.
        /// </summary>
        public bool UseConsoleSession { get; set; }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            ((IRDPPadView)View).StartRDP += RDPPadVM_StartRDP;
        }

        internal void RDPPadVM_StartRDP(object sender, EventArgs e)
        {
            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += (s, a) => a.Result = GuiImpl.Instance.Shell.RelayManage.AddListeningRelayLink(CommsTypeEnum.Rdp, Device.Device.Id, 3389, "127.0.0.1", "");
                worker.RunWorkerCompleted += (s, a) => ((IRDPPadView)View).RDPResult(a.Error == null ? (ChangeRelayResponse)a.Result : new ChangeRelayResponse(a.Error.Message, 0, false, string.Empty, false), UseConsoleSession);
                worker.RunWorkerAsync();
            }
        }
    }
}
