/*
 * Keeps at most one open ActivityLog per activity type and moves logs into an archive when they
 * are closed. AddActivity creates the log on first use and stamps Start on its first entry.
 * CloseLog and CloseAllLogs stamp End and archive the log. A later entry of the same type then
 * opens a fresh log, so the archive can hold several logs of one type. GetActivityLogs merges open
 * and archived logs ordered by Start.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace AlveNix.Mellalio.Tray.ActivityTracking
{
    public class ActivityTracker
    {
        /// <summary>
        /// Open logs keyed by type, at most one per type.
        /// </summary>
        Dictionary<ActivityLog.ActivityLogType, ActivityLog> details;
        /// <summary>
        /// Closed logs in the order they were closed; a type may repeat.
        /// </summary>
        List<ActivityLog> archive;
        
        public ActivityTracker()
        {
            details = new Dictionary<ActivityLog.ActivityLogType, ActivityLog>();
            archive = new List<ActivityLog>();
        }

        public void AddActivity(ActivityLog.ActivityLogType type, string text)
        {
            // Guarantees the TryGetValue below finds a log.
            if (!details.ContainsKey(type))
            {
                details.Add(type, new ActivityLog(type));
            }
            ActivityLog log = null; 
            if(details.TryGetValue(type, out log))
            { 
                // Start is stamped only on the first entry; later entries keep it.
                if (log.Start.Equals(DateTime.MinValue))
                {
                    log.Start = DateTime.Now;
                }
                log.AddEntry(text);
            }
        }

        /// <summary>
        /// Does nothing when no log of this type is open.
        /// </summary>
        public void CloseLog(ActivityLog.ActivityLogType type)
        {
            ActivityLog log = null;
            if (details.TryGetValue(type, out log))
            {
                // An End already set is kept.
                if (log.End.Equals(DateTime.MinValue))
                {
                    log.End = DateTime.Now;
                }
                archive.Add(log);
                details.Remove(type);
            }
        }

        public void CloseAllLogs()
        {
            foreach (KeyValuePair<ActivityLog.ActivityLogType, ActivityLog> pair in details)
            {
                // Unlike CloseLog, this overwrites End unconditionally; changing the log objects
                // does not modify the dictionary, so the enumeration stays valid.
                pair.Value.End = DateTime.Now;
            }
            // Values are copied to the archive before Clear empties the dictionary.
            archive.AddRange(details.Values);
            details.Clear();
        }

        public List<ActivityLog> GetActivityLogs()
        {   
            List<ActivityLog> logs = new List<ActivityLog>();
            
            logs.AddRange(details.Values);
            logs.AddRange(archive);
            // List.Sort is not stable, so logs with equal Start times may come out in either
            // order.
            logs.Sort(
                delegate(ActivityLog a1, ActivityLog a2)
                {
                    return a1.Start.CompareTo(a2.Start);
                }
            );
            return logs;
        }

        public override string ToString()
        {
            StringBuilder streamTrackingDetails = new StringBuilder();
            foreach (ActivityLog log in GetActivityLogs())
            {
                streamTrackingDetails.AppendLine(log.ToString());
                // Adds a blank line after each report block.
                streamTrackingDetails.AppendLine();
            }
            return streamTrackingDetails.ToString();
        }
    }
}
