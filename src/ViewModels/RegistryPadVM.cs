using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// The registry of a device: browses its keys and values and sends each edit to its agent.
    /// </summary>
    internal class RegistryPadVM : RemoteToolPadVM
    {
        public RegistryPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            base.InitializeView(deviceWorkPadView);

            ((IRegistryPadView)View).TreeBrowse += RegistryPadVM_TreeBrowse;
            ((IRegistryPadView)View).Edit += RegistryPadVM_Edit;

            // The hives: the view shows a browse answered for no node as its root.
            RegistryPadVM_TreeBrowse(this, new TreeItemRequestArgs(new TreeItemRequest { ItemType = TreeItemType.Registry, Path = string.Empty }, null));
        }

        internal void RegistryPadVM_TreeBrowse(object sender, TreeItemRequestArgs e)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                // A failed browse reaches the view as no answer for that node.
                ((IRegistryPadView)View).TreeBrowseResponse(a.Error == null ? (TreeItemResponse)a.Result : null, e.Node);
            }, e.TreeItemRequest);
        }

        internal void RegistryPadVM_Edit(object sender, RegistryEditArgs e)
        {
            new RemoteMellalioService(Device).Request((s, a) =>
            {
                if (a.Error == null)
                    ((IRegistryPadView)View).Response(a.Result, e.State);
                else
                    View.Error(a.Error.Message);
            }, e.EditRequest);
        }
    }
}
