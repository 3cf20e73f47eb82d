using AlveNix.Mellalio.Common.NetworkMonitoring;

namespace AlveNix.Mellalio.Tray.ViewModels.NetworkMonitoring
{
    /// <summary>
    /// Operations on the network monitoring model: show or push a document, start or stop auto
    /// refresh for a device, and refresh one device.
    /// </summary>
    interface INetworkMonitoringPadVM
    {
        void ShowJsonDocument(SnmpDocumentStruct document);
        void MonitorAutoRefreshStart(SnmpDeviceStruct device);
        void MonitorAutoRefreshStop(SnmpDeviceStruct device);
        void PushJsonDocument(SnmpDocumentStruct document, bool saveToCSM);
        void RefreshDevice(SnmpDeviceStruct device);
    }
}
