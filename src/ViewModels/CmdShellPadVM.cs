using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The command shell of a device: sends each command line to its agent; the output comes back
    /// from the server through ShowOutput.
    /// </summary>
    internal class CmdShellPadVM : RemoteToolPadVM
    {
        public CmdShellPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            ((ICmdShellPadView)View).NewCmd += CmdShellPadVM_NewCmd;
            ((ICmdShellPadView)View).AutoComplete += CmdShellPadVM_AutoComplete;
        }

        public void ShowOutput(CmdShellData cmdShellData)
        {
            ((ICmdShellPadView)View).UpdateShellText(cmdShellData);
        }

        internal void CmdShellPadVM_NewCmd(object sender, CmdShellArgs e)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error == null)
                    ((ICmdShellPadView)View).CmdShellOK();
                else
                    View.Error(a.Error.Message);
            }, new CmdShellRequest { DeviceSession = Device.Device.DeviceSession, Command = e.Cmd });
        }

        internal void CmdShellPadVM_AutoComplete(object sender, CmdShellArgs e)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error == null)
                    ((ICmdShellPadView)View).UpdateAutoComplete((IEnumerable<string>)a.Result);
                else
                    View.Error(a.Error.Message);
            }, new CmdShellCompletionRequest { DeviceSession = Device.Device.DeviceSession, Prefix = e.Cmd, Files = e.AddFiles });
        }
    }
}
