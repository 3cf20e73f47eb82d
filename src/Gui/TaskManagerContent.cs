using System;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Util;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// The processes of a device with their memory, and its load, read again every two seconds.
    /// </summary>
    internal partial class TaskManagerContent : BaseContent, ITaskManagerPadView
    {
        private DateTime _lastReading = DateTime.MinValue;

        public TaskManagerContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = "Task manager - " + deviceWorkPadVM.Device.HostName;
            Description = Text;
        }

        public event EventHandler<KillProcessArgs> KillProcesses;
        public event EventHandler<TaskManagerArgs> TaskManagerResultNeeded;

        /// <summary>
        /// Asks for new readings (the timer does this every two seconds).
        /// </summary>
        public void ReadingsNeeded(object sender, EventArgs e)
        {
            TaskManagerResultNeeded?.Invoke(this, new TaskManagerArgs(_lastReading, _lastReading, _lastReading));
        }

        public void TaskManagerResult(TaskManagerResponse taskManagerResponse, bool initRequest)
        {
            if (IsDisposed) return;
            _lastReading = taskManagerResponse.ReadingTime;
            var formatter = new ByteFormatter();
            lblLoad.Text = string.Format(formatter, "CPU {0:0}%   Memory {1:K} of {2:K}", taskManagerResponse.CpuPercent, taskManagerResponse.MemoryUsed, taskManagerResponse.MemoryTotal);
            var selected = lvProcesses.SelectedItems.Cast<ListViewItem>().Select(i => (int)i.Tag).ToList();
            var top = lvProcesses.TopItem == null ? (int?)null : (int)lvProcesses.TopItem.Tag;
            lvProcesses.BeginUpdate();
            lvProcesses.Items.Clear();
            foreach (var process in taskManagerResponse.Processes)
            {
                var item = lvProcesses.Items.Add(new ListViewItem(new[] { process.Name, process.Id.ToString(), string.Format(formatter, "{0:K}", process.Memory) }) { Tag = process.Id });
                item.Selected = selected.Contains(process.Id);
            }
            lvProcesses.EndUpdate();
            // The list stays where it was scrolled to.
            var topItem = lvProcesses.Items.Cast<ListViewItem>().FirstOrDefault(i => (int)i.Tag == top);
            if (topItem != null) lvProcesses.TopItem = topItem;
            if (initRequest)
                timerRefresh.Start();
        }

        private void btnEndProcess_Click(object sender, EventArgs e)
        {
            var ids = lvProcesses.SelectedItems.Cast<ListViewItem>().Select(i => (int)i.Tag).ToList();
            if (ids.Count > 0)
                KillProcesses?.Invoke(this, new KillProcessArgs(ids));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ReadingsNeeded(this, e);
        }
    }
}
