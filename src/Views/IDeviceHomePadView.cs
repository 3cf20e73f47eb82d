using System;
using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.ViewModels;

namespace AlveNix.Mellalio.Tray.Views
{
    /// <summary>
    /// The summary of the selected device: its audit, refreshed on request, and its favourite star.
    /// </summary>
    interface IDeviceHomePadView
    {
        event EventHandler AuditClicked;
        event EventHandler FavouriteToggled;
        void ProgressUICues(bool busy);
        void AuditProgress(bool busy);
        void DisplayDeviceInformation(DeviceVM deviceVM, IEnumerable<AuditFieldValue> deviceInfoData);
        void DisplayNetworkDeviceInformation(DeviceVM deviceVM);
        void ToolResult(Device device, bool ok, string message);
        void SetCloseSensitivity(bool enabled);
    }
}
