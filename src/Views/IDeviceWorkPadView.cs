using System;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.ViewModels;

namespace AlveNix.Mellalio.Tray.Views
{
    /// <summary>
    /// Contract for the device work pad window: show, hide, close and activate it, and report
    /// errors. It raises Closed, ConnectDevice and dock change events and exposes its
    /// DeviceWorkPadVM.
    /// </summary>
    interface IDeviceWorkPadView
    {
        void Show();
        void Hide();

        void Close();
        event EventHandler Closed;
        event EventHandler ConnectDevice;
        event EventHandler<WorkPadDockChangedArgs> WorkPadDockChanged;
        void Error(string message); 
        DeviceWorkPadVM DeviceWorkPadVM { get; }

        void SetActivated();
    }
}
