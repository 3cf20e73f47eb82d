/*
 * View contract that shows or refreshes an SNMP document and reports whether it is busy or
 * disposed.
 */
using AlveNix.Mellalio.Common.NetworkMonitoring;

namespace AlveNix.Mellalio.Tray.Views
{
    interface INetworkMonitoringPadView
    {
        void ShowJsonDocument(SnmpDocumentStruct document);

        void RefreshMonitors(SnmpDocumentStruct document);
        bool IsViewBusy { get; }
        bool IsDisposed { get; }

    }
}
