/*
 * Collects text entries for one kind of activity and renders them as either a localized activity
 * name or a multi-line report block. Start and End are assigned from outside, and ActivityTracker
 * here treats DateTime.MinValue as unset. ToString(bool) maps the type to a resource name and
 * three flags: whether to show the start line, the end line and the details. The private overload
 * then builds the text from those flags. The buffer gets one line per entry, and trailing
 * line-break characters are trimmed when it is rendered.
 */
using System;
using System.Text;

namespace AlveNix.Mellalio.Tray.ActivityTracking
{
    public class ActivityLog
    {
        /// <summary>
        /// Receives one AppendLine per entry and is read only by GetDetails and the exception
        /// message in ToString(bool).
        /// </summary>
        StringBuilder sb;
        /// <summary>
        /// Set once in the constructor and exposed read-only through LogType, so a log never
        /// changes its kind.
        /// </summary>
        ActivityLogType type;

        /// <summary>
        /// Starts as true in the constructor; this class never reads it.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Stays DateTime.MinValue until assigned, and a report built before then prints that
        /// minimum date.
        /// </summary>
        public DateTime Start { get; set; }

        /// <summary>
        /// Like Start, this is DateTime.MinValue until set; ActivityTracker sets it when the log is
        /// closed.
        /// </summary>
        public DateTime End { get; set; }

        public ActivityLogType LogType
        {
            get { return type; }
        }

        /// <summary>
        /// Same result as GetShortDetails: the localized name alone, with no dates or entries.
        /// </summary>
        public string ShortName
        {
            get { return GetShortDetails(); }
        }

        /// <summary>
        /// Every member listed here has a case in ToString(bool), so the throwing default is
        /// reached only by a value outside this list.
        /// </summary>
        public enum ActivityLogType
        {
            ConnectionToDevice,
            VNC,
            RDP,
            RemoteShell,
            SplashtopRemoteTakeover,
            Chat,
            Services,
            ExecutedJob,
            NoteAdded,
            Screenshot,
            Deploy,
            EventLog,
            FileTransfer,
            MappedDrives,
            NetworkMonitoring,
            NetworkControl,
            Registry,
            TaskManager,
            WakeOnLan,
            DeviceRestart,
            DeviceShutDown,
            WebRemote,
        }

        /// <summary>
        /// Start and End keep their default DateTime.MinValue here.
        /// </summary>
        public ActivityLog(ActivityLogType _type)
        {
            sb = new StringBuilder();
            type = _type;

            Selected = true;
        }

        /// <summary>
        /// AppendLine puts Environment.NewLine after each text, so entries "a" and "b" produce "a",
        /// newline, "b", newline.
        /// </summary>
        public void AddEntry(string text)
        {
            sb.AppendLine(text);
        }

        public string GetShortDetails()
        {
            return ToString(true);
        }

        /// <summary>
        /// Gives the full report block; ActivityTracker.ToString joins these for all logs.
        /// </summary>
        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Returns only the localized activity name when justActivityName is true, otherwise the
        /// full report block. Any type without a case here reaches the default and throws, so a new
        /// enum member needs a case.
        /// </summary>
        public string ToString(bool justActivityName)
        {
            // The flags after the name are includeStart, includeEnd and includeDetails, and every
            // case passes true for start. For example, NoteAdded prints start and details but no
            // end line, and Screenshot prints only the activity and start lines.
            switch (type)
            {
                case ActivityLogType.Chat:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_chat, true, true, true);
                case ActivityLogType.ConnectionToDevice:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_connection_to_device, true, true, true);
                case ActivityLogType.ExecutedJob:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_executed_job_name, true, true, true);
                case ActivityLogType.NoteAdded:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_note_added, true, false, true);
                case ActivityLogType.RDP:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_rdp, true, true, false);
                case ActivityLogType.RemoteShell:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_remote_shell, true, true, true);
                case ActivityLogType.Services:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_services, true, true, true);
                case ActivityLogType.SplashtopRemoteTakeover:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_splashtop, true, true, false);
                case ActivityLogType.VNC:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_vnc_remote_takeover, true, true, false);
                case ActivityLogType.Screenshot:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_screenshot_taken, true, false, false);
                case ActivityLogType.DeviceShutDown:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_device_shut_down, true, false, false);
                case ActivityLogType.DeviceRestart:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_device_restart, true, false, false);
                case ActivityLogType.TaskManager:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_task_manager, true, true, true);
                case ActivityLogType.EventLog:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_event_log_viewer, true, true, false);
                case ActivityLogType.Registry:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_registry_editor, true, true, true);
                case ActivityLogType.WakeOnLan:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_wake_up, true, false, true);
                case ActivityLogType.Deploy:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_agent_deployment, true, false, true);
                case ActivityLogType.MappedDrives:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_drive_info, true, true, true);
                case ActivityLogType.FileTransfer:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_file_management, true, true, true);
                case ActivityLogType.NetworkControl:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_network_control, true, true, true);
                case ActivityLogType.NetworkMonitoring:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.activity_tracking_network_monitoring, true, true, true);
                case ActivityLogType.WebRemote:
                    return ToString(justActivityName, Mellalio.Tray.Properties.Resources.tools_webremote, true, true, false);
                default:
                    // The message carries the collected entries, so the text of a failing log is
                    // not lost.
                    throw new NotImplementedException("Not implemented in ActivityLog ToString for: " + type.ToString() + " - " + sb.ToString());
            }
        }

        /// <summary>
        /// Returns early for the short form, so the date values matter only for the full report.
        /// </summary>
        string ToString(bool justActivityName, string activityName, bool includeStart, bool includeEnd, bool includeDetails)
        {
            if (justActivityName)
            {
                return activityName;
            }

            // The resource text serves as a composite format string with activityName as argument
            // 0, and InvariantCulture fixes how arguments are formatted regardless of the user's
            // locale.
            string text = string.Format(System.Globalization.CultureInfo.InvariantCulture, Mellalio.Tray.Properties.Resources.activity_tracking_activity, activityName);
            if (includeStart)
            {
                text += Environment.NewLine + string.Format(System.Globalization.CultureInfo.InvariantCulture, Mellalio.Tray.Properties.Resources.activity_tracking_started, Start);
            }
            if (includeEnd)
            {
                text += Environment.NewLine + string.Format(System.Globalization.CultureInfo.InvariantCulture, Mellalio.Tray.Properties.Resources.activity_tracking_ended, End);
            }
            if (includeDetails)
            {
                // Details begin on their own line, and an empty buffer leaves the report ending in
                // a bare line break.
                text += Environment.NewLine + GetDetails();
            }

            return text;
        }

        string GetDetails()
        {
            if (type == ActivityLogType.RemoteShell)
            {
                // Only RemoteShell gets a heading line above its entries.
                return Mellalio.Tray.Properties.Resources.activity_tracking_remote_shell_commands + Environment.NewLine + sb.ToString().TrimEnd(Environment.NewLine.ToCharArray());
            }
            else
            {
                // TrimEnd removes every trailing carriage-return and line-feed character, not just
                // the last newline. For example, "a\r\nb\r\n" becomes "a\r\nb".
                return sb.ToString().TrimEnd(Environment.NewLine.ToCharArray());
            }
        }   
    }
}
