using System.Linq;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The devices of the chosen device's profile; asks its agent to wake the chosen ones.
    /// </summary>
    internal class WakeOnLanPadVM : RemoteToolPadVM
    {
        public WakeOnLanPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        private Profile Profile
        {
            get { return Presenter.Profiles.Single(p => p.Profile.Name == Device.Device.Profile).Profile; }
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            ((IWakeOnLanPadView)View).OnWakeUp += WakeOnLanPadVM_OnWakeUp;
            ((IWakeOnLanPadView)View).ShowDevices(Profile);
        }

        internal void WakeOnLanPadVM_OnWakeUp(object sender, WakeOnLanArgs e)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error != null)
                {
                    View.Error(a.Error.Message);
                    return;
                }
                ((IWakeOnLanPadView)View).ShowDevices(Profile);
                Presenter.ShowDevices();
            }, new WakeOnLanRequest { DeviceIds = e.DeviceIds.ToList() });
        }
    }
}
