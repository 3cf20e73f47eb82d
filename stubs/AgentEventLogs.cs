// Stand-in agent: keeps each device's event logs (seeded from data/eventlogs.txt); what the
// stand-in does to a device's services is logged in its System log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using WindowsAgent;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private readonly Dictionary<long, Dictionary<string, List<EventLogEntryData>>> _eventLogs = new Dictionary<long, Dictionary<string, List<EventLogEntryData>>>();

        private Dictionary<string, List<EventLogEntryData>> EventLogsOf(Device device)
        {
            Dictionary<string, List<EventLogEntryData>> logs;
            if (!_eventLogs.TryGetValue(device.Id, out logs))
            {
                logs = File.ReadAllLines(Path.Combine(DataFolder, "eventlogs.txt")).Where(l => l.Length > 0 && l[0] != '#').Select(l => l.Split('|'))
                    .GroupBy(f => f[0]).ToDictionary(g => g.Key, g => g.Select(f => new EventLogEntryData
                    {
                        Time = DateTime.ParseExact(f[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                        Level = f[2],
                        Source = f[3],
                        Message = f[4]
                    }).ToList());
                _eventLogs[device.Id] = logs;
            }
            return logs;
        }

        internal void AddEvent(Device device, string log, string level, string source, string message)
        {
            EventLogsOf(device)[log].Add(new EventLogEntryData { Time = DateTime.Now, Level = level, Source = source, Message = message });
        }

        private object ListEventLogs(Device device, EventLogListRequest request)
        {
            return EventLogsOf(device).Select(l => new EventLogInfoData { LogName = l.Key }).ToList();
        }

        private object ReadEventLog(Device device, EventLogRequest request)
        {
            List<EventLogEntryData> entries;
            if (!EventLogsOf(device).TryGetValue(request.LogName, out entries))
                throw new InvalidOperationException("The event log " + request.LogName + " does not exist on " + device.HostName + ".");
            return new EventLogResponse { LogName = request.LogName, Entries = entries.OrderByDescending(e => e.Time).ToList() };
        }
    }
}
