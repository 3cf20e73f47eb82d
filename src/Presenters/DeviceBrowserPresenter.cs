using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WindowsAgent;

namespace AlveNix.Mellalio.Tray.Presenters
{
    /// <summary>
    /// Fills the device browser from the server and opens the tools the user activates.
    /// </summary>
    internal class DeviceBrowserPresenter
    {
        private readonly IDeviceBrowserView _view;

        public DeviceBrowserPresenter(IDeviceBrowserView view)
        {
            _view = view;
            Devices = new List<DeviceVM>();
            Profiles = new List<ProfileVM>();
            WorkSpace = new GlobalDeviceWorkSpaceVM(this, view);
            _view.SelectedDeviceChanged += (s, e) => WorkSpace.Device = _view.SelectedDevice;
            _view.RemoteToolActivated += View_RemoteToolActivated;
        }

        public GlobalDeviceWorkSpaceVM WorkSpace { get; private set; }

        public List<DeviceVM> Devices { get; private set; }

        public List<ProfileVM> Profiles { get; private set; }

        /// <summary>
        /// Lists the server's profiles, each followed by its devices.
        /// </summary>
        public void LoadDevices()
        {
            foreach (var profile in CoreLink.Server.Profiles)
            {
                Profiles.Add(new ProfileVM(profile));
                Devices.AddRange(profile.Devices.Select(d => new DeviceVM(d)));
            }
            ShowDevices();
        }

        /// <summary>
        /// Shows the devices again, as they are now.
        /// </summary>
        public void ShowDevices()
        {
            _view.ShowDevices(Profiles.SelectMany(p => new object[] { p }.Concat(Devices.Where(d => d.Device.Profile == p.Profile.Name))));
        }

        private void View_RemoteToolActivated(object sender, RemoteToolActivatedArgs e)
        {
            var device = _view.SelectedDevice;
            if (device == null) return;
            var pad = WorkSpace.WorkPadRequested(device, e.RemoteTool);
            var service = new RemoteMellalioService(device);
            if (pad is RDPPadVM)
            {
                ((RDPPadVM)pad).UseConsoleSession = e is RDPToolActivatedArgs && ((RDPToolActivatedArgs)e).UseConsoleSession;
            }
            else if (pad is VNCPadVM)
            {
                ((VNCPadVM)pad).Connect(e is VNCToolActivatedArgs && ((VNCToolActivatedArgs)e).ViewOnly);
            }
            else if (pad is ScreenShotPadVM)
            {
                service.Request((s, a) =>
                {
                    if (a.Error != null)
                        pad.View.Error(a.Error.Message);
                    else
                        ((ScreenShotPadVM)pad).ShowScreenShot(Image.FromStream(new MemoryStream(((ScreenShotResponse)a.Result).Png)));
                }, new ScreenShotRequest());
            }
            else if (pad is FileTransferPadVM)
            {
                service.FileTransferTreeBrowse((s, a) =>
                {
                    if (a.Error != null)
                        pad.View.Error(a.Error.Message);
                    else
                        ((FileTransferPadVM)pad).ShowFileTransfer((TreeItemResponse)a.Result);
                }, new TreeItemRequest { ItemType = TreeItemType.FileSystem, Path = "/", IncludeEntries = true });
            }
            else if (pad is EventLogPadVM)
            {
                service.Request((s, a) =>
                {
                    if (a.Error != null)
                        pad.View.Error(a.Error.Message);
                    else
                        ((EventLogPadVM)pad).ShowEventLogs((IEnumerable<EventLogInfoData>)a.Result);
                }, new EventLogListRequest());
            }
        }
    }
}
