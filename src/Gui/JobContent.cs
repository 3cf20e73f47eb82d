using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// The jobs offered for a device: choose one, fill in its parameters, run it, read its result.
    /// </summary>
    internal partial class JobContent : BaseContent, IJobPadView
    {
        public JobContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = "Jobs - " + deviceWorkPadVM.Device.HostName;
            Description = Text;
        }

        public event EventHandler<RunJobArgs> RunJob;

        public void ShowJobs(IEnumerable<SoftwareJobComponent> jobs)
        {
            lvJobs.Items.Clear();
            foreach (var job in jobs)
                lvJobs.Items.Add(new ListViewItem(new[] { job.Name, string.Empty }) { Tag = job, Name = job.Id });
        }

        public void Response(string id, string result)
        {
            lvJobs.Items[id].SubItems[1].Text = result;
            if (lvJobs.SelectedItems.Count > 0 && lvJobs.SelectedItems[0].Name == id)
                txtResult.Text = result;
        }

        private void lvJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridParameters.Rows.Clear();
            if (lvJobs.SelectedItems.Count == 0) return;
            foreach (var parameter in ((SoftwareJobComponent)lvJobs.SelectedItems[0].Tag).Parameters)
                gridParameters.Rows.Add(parameter, string.Empty);
            txtResult.Text = lvJobs.SelectedItems[0].SubItems[1].Text;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            if (lvJobs.SelectedItems.Count == 0) return;
            var job = (SoftwareJobComponent)lvJobs.SelectedItems[0].Tag;
            var vars = gridParameters.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value, r => (string)r.Cells[1].Value ?? string.Empty);
            lvJobs.SelectedItems[0].SubItems[1].Text = "Running...";
            RunJob?.Invoke(this, new RunJobArgs(job.Id, job.Name, vars));
        }
    }
}
