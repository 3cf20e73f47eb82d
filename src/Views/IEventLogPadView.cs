using System;
using System.Collections.Generic;
using AlveNix.Mellalio.Tray.Core;
using WindowsAgent;

namespace AlveNix.Mellalio.Tray.Views
{
    interface IEventLogPadView
    {
        void EventLogResponse(EventLogResponse eventLogResponse);
        void DisplayEventLogInformation(IEnumerable<EventLogInfoData> eventLogs);
        event EventHandler<EventLogRequestArgs> EventLogs;
    }
}
