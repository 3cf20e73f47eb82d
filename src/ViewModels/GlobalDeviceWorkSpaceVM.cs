/*
 * Manages the work pads shown in a device browser view. The constructor builds a live summary
 * workspace and a main workspace and registers their fixed pads with the view. WorkPadRequested
 * finds or creates one remote-tool pad per device and tool, adds it to the main workspace and
 * registers it with the view. The Device setter and Show both tell the two workspaces which device
 * to display, so pads for other devices can be created without being shown.
 */
using System;
using System.Linq;

using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.ViewModels.NetworkControl;
using AlveNix.Mellalio.Tray.ViewModels.NetworkMonitoring;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels {
    internal class GlobalDeviceWorkSpaceVM {
        private LiveSummaryWorkSpaceVM _liveSummaryWorkSpaceVM;
        private MainWorkSpaceVM _mainWorkSpaceVM;
        private DeviceVM _device;
        private IDeviceBrowserView _view;
        private DeviceBrowserPresenter _deviceBrowserPresenter;

		/// <summary>
		/// Registers the live summary pad first, then the home, apps and tickets pads, so the view
		/// receives them in that order before any remote-tool pad.
		/// </summary>
		public GlobalDeviceWorkSpaceVM(DeviceBrowserPresenter deviceBrowserPresenter, IDeviceBrowserView view) {
            _deviceBrowserPresenter = deviceBrowserPresenter;
            _view = view;
			_liveSummaryWorkSpaceVM = new LiveSummaryWorkSpaceVM(deviceBrowserPresenter, view);
            _view.WorkPadAdded(_liveSummaryWorkSpaceVM.LiveSummaryPadVM);

            _mainWorkSpaceVM = new MainWorkSpaceVM(deviceBrowserPresenter, view);
            _view.WorkPadAdded(_mainWorkSpaceVM.HomePad);
            _view.WorkPadAdded(_mainWorkSpaceVM.MyAppsPad);
            _view.WorkPadAdded(_mainWorkSpaceVM.MyTicketsPad);
        }

        /// <summary>
        /// Returns the existing pad for this device and tool when there is one; otherwise it builds
        /// a pad whose type depends on the tool, registers it and returns it.
        /// </summary>
        public DeviceWorkPadVM WorkPadRequested(DeviceVM deviceVM, RemoteTools remoteTool) {
            // SingleOrDefault throws if two pads match, so the lookup relies on each device having
            // at most one pad per tool; that holds because a new pad is added only when this
            // search finds none.
            var remoteWorkPadVM = _mainWorkSpaceVM.SingleOrDefault(dwp => dwp.Device == deviceVM && dwp is RemoteToolPadVM && ((RemoteToolPadVM)dwp).RemoteTool == remoteTool);
            if(remoteWorkPadVM == null) {
                if(remoteTool == RemoteTools.ScreenShot) {
                    remoteWorkPadVM = new ScreenShotPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.TaskManager) {
                    remoteWorkPadVM = new TaskManagerPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.ServiceManager) {
                    remoteWorkPadVM = new ServicesPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.VNC) {
                    remoteWorkPadVM = new VNCPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.RDP) {
                    remoteWorkPadVM = new RDPPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.Command) {
                    remoteWorkPadVM = new CmdShellPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
				} else if(remoteTool == RemoteTools.Deploy) {
					remoteWorkPadVM = new DeployPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.FileTransfer) {
                    remoteWorkPadVM = new FileTransferPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.RegistryBrowser) {
					remoteWorkPadVM = new RegistryPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.JobManager) {
                    remoteWorkPadVM = new JobPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.EventLog) {
                    remoteWorkPadVM = new EventLogPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.WakeOnLan) {
                    remoteWorkPadVM = new WakeOnLanPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.MappedDrives) {
                    remoteWorkPadVM = new MappedDrivesPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.NetworkMonitoring) {
                    remoteWorkPadVM = new NetworkMonitoringPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM);
                } else if(remoteTool == RemoteTools.SnmpGet || remoteTool == RemoteTools.SnmpWalk || remoteTool == RemoteTools.Ping) {
                    remoteWorkPadVM = new NetworkControlPadVM(_deviceBrowserPresenter, remoteTool, _mainWorkSpaceVM, deviceVM);
                } else {
					// An unknown tool raises an exception before anything is added, so the
					// workspace and the view stay unchanged.
					throw new ApplicationException(string.Format(Properties.Resources.global_device_work_space_unknown_remote_tool, remoteTool));
                }

                // The pad is bound to its device before it is added and registered.
                remoteWorkPadVM.SetActiveDevice(deviceVM);
                _mainWorkSpaceVM.Add(remoteWorkPadVM);
                _view.WorkPadAdded(remoteWorkPadVM);
                // The new pad is shown at once only when its device is the selected one; otherwise
                // it is only registered here.
                if(_device == deviceVM) {
                    remoteWorkPadVM.Show();
                }
            }

            return remoteWorkPadVM;
        }

        public void Show() {
            // With no device selected, nothing is shown.
            if(_device != null) {
                _mainWorkSpaceVM.Show(_device);
                _liveSummaryWorkSpaceVM.Show(_device);
            }
        }

        public MainWorkSpaceVM Main {
            get { return _mainWorkSpaceVM; }
        }

		public IDeviceBrowserView View {
			get {return _view;}
        }

        public LiveSummaryWorkSpaceVM LiveSummary {
            get { return _liveSummaryWorkSpaceVM; }
        }

        public DeviceBrowserPresenter Presenter {
            get { return _deviceBrowserPresenter; }
        }

        public DeviceVM Device {
            get { return _device; }
            set {
                // Assigning the device that is already selected does nothing, so Show is the way
                // to redisplay the same device.
                if(value != _device) {
                    _device = value;
                    DeviceChanged();
                }
            }
        }
        
        private void DeviceChanged () {
            _liveSummaryWorkSpaceVM.Show(Device);
            _mainWorkSpaceVM.Show(Device);
        }
    }
}
