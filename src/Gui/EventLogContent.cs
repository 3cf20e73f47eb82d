using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;
using WindowsAgent;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// The event logs of a device: choosing a log lists its entries as the agent sends them.
    /// </summary>
    internal partial class EventLogContent : BaseContent, IEventLogPadView
    {
        public EventLogContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = "Event log - " + deviceWorkPadVM.Device.HostName;
            Description = Text;
        }

        public event EventHandler<EventLogRequestArgs> EventLogs;

        public void DisplayEventLogInformation(IEnumerable<EventLogInfoData> eventLogs)
        {
            lstLogs.Items.Clear();
            foreach (var log in eventLogs)
                lstLogs.Items.Add(log.LogName);
        }

        public void EventLogResponse(EventLogResponse eventLogResponse)
        {
            lvEntries.BeginUpdate();
            lvEntries.Items.Clear();
            foreach (var entry in eventLogResponse.Entries)
                lvEntries.Items.Add(new ListViewItem(new[] { entry.Time.ToString("g"), entry.Level, entry.Source, entry.Message }));
            lvEntries.EndUpdate();
        }

        /// <summary>
        /// Asks for the entries of a log by name.
        /// </summary>
        public void ShowLog(string logName)
        {
            EventLogs?.Invoke(this, new EventLogRequestArgs(new EventLogRequest { LogName = logName }));
        }

        private void lstLogs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstLogs.SelectedItem != null)
                ShowLog((string)lstLogs.SelectedItem);
        }
    }
}
