using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// The apps offered to this machine's user; a running app is marked until it is done.
    /// </summary>
    internal partial class MyAppsContent : BaseContent, IMyAppsPadView
    {
        public MyAppsContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = "My apps";
            Description = Text;
        }

        public event EventHandler UpdateExecutionStatus;
        public event EventHandler<RunOfflineJobArgs> RunOfflineJob;

        public void ShowApps(IEnumerable<SoftwareJobComponent> apps)
        {
            lvApps.Items.Clear();
            foreach (var app in apps)
                lvApps.Items.Add(new ListViewItem(new[] { app.Name, string.Empty }) { Tag = app, Name = app.Id });
        }

        /// <summary>
        /// Marks the running app (none when null); one that was running is then done.
        /// </summary>
        public void UpdateUIExecutionProgress(string currentCompId)
        {
            foreach (ListViewItem item in lvApps.Items)
            {
                if (item.Name == currentCompId)
                    item.SubItems[1].Text = "Running";
                else if (item.SubItems[1].Text == "Running")
                    item.SubItems[1].Text = "Done";
            }
            timerStatus.Enabled = currentCompId != null;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            if (lvApps.SelectedItems.Count == 0) return;
            RunOfflineJob?.Invoke(this, new RunOfflineJobArgs((SoftwareJobComponent)lvApps.SelectedItems[0].Tag));
            UpdateExecutionStatus?.Invoke(this, EventArgs.Empty);
        }

        private void timerStatus_Tick(object sender, EventArgs e)
        {
            UpdateExecutionStatus?.Invoke(this, EventArgs.Empty);
        }
    }
}
