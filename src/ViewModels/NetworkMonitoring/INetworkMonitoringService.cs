using AlveNix.Mellalio.Common.NetworkMonitoring;
using System.ComponentModel;

namespace AlveNix.Mellalio.Tray.ViewModels.NetworkMonitoring
{
    /// <summary>
    /// Both calls deliver their outcome to the RunWorkerCompletedEventHandler passed in rather than
    /// returning it; the push also forwards the saveToCSM flag.
    /// </summary>
    public interface INetworkMonitoringService
    {
        void FetchJsonDocument(RunWorkerCompletedEventHandler completed);
        void PushJsonDocument(RunWorkerCompletedEventHandler completed, SnmpDocumentStruct document, bool saveToCSM);
    }
}
