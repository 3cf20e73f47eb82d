using System.ComponentModel;
using AlveNix.Mellalio.Common.NetworkMonitoring;

namespace AlveNix.Mellalio.Tray.ViewModels.NetworkMonitoring
{
    /// <summary>
    /// Fetches and pushes the SNMP document of one device; the handlers run on the UI thread.
    /// </summary>
    internal class NetworkMonitoringService : INetworkMonitoringService
    {
        private readonly RemoteMellalioService _service;

        public NetworkMonitoringService(DeviceVM device)
        {
            _service = new RemoteMellalioService(device);
        }

        public void FetchJsonDocument(RunWorkerCompletedEventHandler completed)
        {
            _service.Request(completed, new SnmpDocumentRequest());
        }

        public void PushJsonDocument(RunWorkerCompletedEventHandler completed, SnmpDocumentStruct document, bool saveToCSM)
        {
            _service.Request(completed, new SnmpDocumentRequest { Push = document, SaveToCsm = saveToCSM });
        }
    }
}
