/*
 * Drives a deploy pad view with a grid of discovered hosts on top and a grid of deploy jobs below.
 * Button clicks raise the Scan, ScanCancel, Settings, DeployQueue and DeployInfo events for
 * subscribers. Results come back through the public methods. A scan is bracketed by
 * BeginDeviceScan, then AddProbedDevice per host, then EndDeviceScan or CancelScan. ShowDeployJobs
 * merges job state into the lower grid and starts a refresh timer while any job is unattempted.
 * The _runningActions counter keeps the spinner up during a scan, and a header checkbox mirrors
 * the row ticks of column 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Agent.Deployment;
using AlveNix.Mellalio.Tray.Common;
using AlveNix.Mellalio.Tray.Controls;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Properties;
using AlveNix.Mellalio.Tray.Util;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    internal partial class RemoteDeployContent : BaseContent, IDeployPadView
    {
        /// <summary>
        /// Set by ShowDeploySettings when the user name is empty or no password is held, and by
        /// SettingsUpdated to the inverse of _userPassSetOk; it decides whether ShowDeploySettings
        /// asks before opening the dialog.
        /// </summary>
        private bool _warnOnce;
        /// <summary>
        /// Becomes true only when the settings dialog closes with OK and both user name and
        /// password are non-empty.
        /// </summary>
        private bool _userPassSetOk;
        /// <summary>
        /// Supplies the pad icon and the product name used in the error caption.
        /// </summary>
        private UIBrand _brand;
        /// <summary>
        /// Counts scans in progress; BeginDeviceScan increments it and EndDeviceScan or CancelScan
        /// decrements it, using Interlocked. While it is non-zero UiWaiting keeps the spinner shown
        /// whatever it is asked.
        /// </summary>
        private int _runningActions;
        /// <summary>
        /// Snapshot of the header box taken when a scan starts; while true, every newly discovered
        /// row is added ticked.
        /// </summary>
        bool selectAll;
        /// <summary>
        /// A three-state CheckBox laid over the header cell of column 0; it is created in the
        /// constructor, so it is null during InitializeComponent.
        /// </summary>
        CheckBox checkboxHeader;

        #region IDeployPadView Members

        /// <summary>
        /// Set true when the settings dialog returns OK and false when it is closed any other way;
        /// left unchanged when no dialog is shown.
        /// </summary>
        public bool SettingsNeedSaving { get; set; }

        /// <summary>
        /// Replaced by the dialog's settings when the settings dialog returns OK.
        /// </summary>
        public DeploySettings DeploySettings { get; set; }

        #endregion IDeployPadView Members

        /// <summary>
        /// Builds the designer layout first, then overwrites the designer texts with localized
        /// resources. OnUserActivity is subscribed after InitializeComponent, so for each shared
        /// event it runs after the designer-wired handler.
        /// </summary>
        public RemoteDeployContent(DeviceWorkPadVM deviceWorkPadVm, DockPanel dockPanel)
            : base(deviceWorkPadVm, dockPanel)
        {
            InitializeComponent();
            _brand = GuiImpl.Instance.Shell.Policy.Brand;

            // Falls back to converting the cagdeploy bitmap into an icon when the brand gives
            // none.
            Icon = _brand.MellalioDeployIcon ?? Icon.FromHandle(Resources.cagdeploy.GetHicon());

            Text = Resources.tools_deploy;
            Description = Text;

            menSelectAll.Text = Resources.remotedeploy_menu_selectall;
            menDeSelectAll.Text = Resources.remotedeploy_menu_deselectall;
            psexecOutputToolStripMenuItem.Text = Resources.remotedeploy_menu_output;

            colHost.HeaderText = Resources.remotedeploy_devices_col_hostname;
            colMellalioInstalled.HeaderText = Resources.remotedeploy_devices_col_agentinst;
            colVersion.HeaderText = Resources.remotedeploy_devices_col_version;
            btnManualAdd.Text = Resources.remotedeploy_devices_btn_manualadd;
            btnScan.Text = Resources.remotedeploy_devices_btn_scan;
            btnCancel.Text = Resources.remotedeploy_devices_btn_cancelscan;

            colJobHostname.HeaderText = Resources.remotedeploy_devices_deployjobs_col1;
            colJobInstalled.HeaderText = Resources.remotedeploy_devices_deployjobs_col2;
            colJobDate.HeaderText = Resources.remotedeploy_devices_deployjobs_col3;
            colJobOutput.HeaderText = Resources.remotedeploy_devices_deployjobs_col4;
            colJobPSExecOutput.HeaderText = Resources.remotedeploy_devices_deployjobs_col5;

            tooltip.SetToolTip(btnSettings, Resources.remotedeploy_devices_btn_settings);
            tooltip.SetToolTip(btnScan, Resources.remotedeploy_devices_btn_scan);
            tooltip.SetToolTip(btnAddToQueue, Resources.remotedeploy_devices_btn_addtoqueue);
            tooltip.SetToolTip(btnClearDeployJobs, Resources.remotedeploy_devices_btn_clear_jobs);

            gridProbedDevices.Focus();

            Size size = gridProbedDevices.Columns[0].HeaderCell.Size;
            checkboxHeader = new CheckBox();
            checkboxHeader.Name = "checkboxHeader";
            checkboxHeader.Size = new Size(16, 16);
            checkboxHeader.BackColor = Color.Transparent;
            checkboxHeader.CheckAlign = ContentAlignment.MiddleCenter;
            checkboxHeader.ThreeState = true;
            // Centres the 16 by 16 box in the header cell, with integer division; for a 25 by 23
            // cell, x = 1 + (12 - 8) = 5 and y = 1 + (11 - 8) = 4.
            checkboxHeader.Location = new Point(1 + (size.Width / 2 - checkboxHeader.Width / 2), 1 + (size.Height / 2 - checkboxHeader.Height / 2));
            // Hooked to MouseUp rather than CheckedChanged, so the CheckState changes made by
            // UpdateHeaderCheckState do not run the tick-all handler.
            checkboxHeader.MouseUp += new MouseEventHandler(checkboxHeader_CheckedChanged);
            checkboxHeader.MouseUp += OnUserActivity;
            gridProbedDevices.Controls.Add(checkboxHeader);

            Color backGround = AEMUIHelper.LightGreyMenuBackgroundColor;
            conMenuSelectAll.BackColor = backGround;
            conMenuSelectAll.Renderer = new AEMUIHelper.AEMRenderer();
            Color color = AEMUIHelper.DarkGreyMenuItemsTextColor;
            AEMUIHelper.SetOptionsOnToolStripMenuItems(menSelectAll, Color.White, color);
            AEMUIHelper.SetOptionsOnToolStripMenuItems(menDeSelectAll, Color.White, color);
            AEMUIHelper.SetOptionsOnToolStripMenuItems(psexecOutputToolStripMenuItem, Color.White, color);
            // Both grids share the helper's custom cell painting.
            gridDeployJobs.CellPainting += AEMUIHelper.GridViewCustom_CellPainting;
            gridProbedDevices.CellPainting += AEMUIHelper.GridViewCustom_CellPainting;

            //wire up useractivity event
            btnAddToQueue.Click += OnUserActivity;
            btnCancel.Click += OnUserActivity;
            btnClearDeployJobs.Click += OnUserActivity;
            btnManualAdd.Click += OnUserActivity;
            btnScan.Click += OnUserActivity;
            btnSettings.Click += OnUserActivity;
            gridProbedDevices.KeyPress += OnUserActivity;
            gridProbedDevices.CellValueChanged += OnUserActivity;
            gridDeployJobs.CellContentClick += OnUserActivity;
            menSelectAll.Click += OnUserActivity;
            menDeSelectAll.Click += OnUserActivity;
            conMenuSelectAll.Opening += OnUserActivity;
            psexecOutputToolStripMenuItem.Click += OnUserActivity;
        }

        /// <summary>
        /// Ticks or clears every row of the probed grid in one pass; it is reached only from the
        /// header box's MouseUp.
        /// </summary>
        internal void checkboxHeader_CheckedChanged(Object sender, EventArgs e)
        {
            bool isChecked = true;
            // The header was fully checked before the click when every row is ticked: then every
            // row is cleared, else every row is ticked. The rows are read, not the box: .NET moves
            // a three-state box Unchecked, Checked, Indeterminate, and Mono Unchecked,
            // Indeterminate, Checked, so the state a click lands on differs.
            if (gridProbedDevices.Rows.Cast<DataGridViewRow>().All(row => (bool)row.Cells[0].Value))
            {
                isChecked = false;
            }

            // An empty grid gives All a true result, and this guard then leaves everything
            // untouched.
            if (gridProbedDevices.RowCount > 0)
            {
                gridProbedDevices.BeginEdit(false);

                // Each assignment raises CellValueChanged, so the add button and the header box
                // are recomputed once per row.
                for (int i = 0; i < gridProbedDevices.RowCount; i++)
                {
                    (gridProbedDevices.Rows[i].Cells[0]).Value = isChecked;
                }

                // Under Mono the current cell keeps the value it had at BeginEdit, and CommitEdit
                // would write it back over the loop's; that edit is dropped first.
                gridProbedDevices.CancelEdit();
                gridProbedDevices.CommitEdit(DataGridViewDataErrorContexts.Commit);
                gridProbedDevices.EndEdit();
                gridProbedDevices.Focus();
            }
        }

        /// <summary>
        /// With waiting true, it disables add, scan and settings. With false, it re-enables scan
        /// and settings and enables add only if a row is ticked. The spinner follows the waiting
        /// flag only while no scan is counted; for example, with one scan running, UiWaiting(false)
        /// from ShowDeployJobs leaves the spinner spinning.
        /// </summary>
        private void UiWaiting(bool waiting)
        {
            SetBtnAddToQueueSensitivity(waiting);
            SetBtnRemoveFromQueueSensitivity(waiting);
            btnScan.Enabled = !waiting;
            btnSettings.Enabled = !waiting;
            spinningProgress.Visible = (_runningActions == 0) ? waiting : true;
            spinningProgress.Enabled = (_runningActions == 0) ? waiting : true;
        }

        /// <summary>
        /// Freezes the header box for the whole scan and records its state so AddProbedDevice can
        /// tick new rows. The buttons stay disabled until EndDeviceScan or CancelScan calls
        /// UiWaiting(false).
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            selectAll = checkboxHeader.Checked;

            checkboxHeader.Enabled = false;
            UiWaiting(waiting: true);
            btnCancel.Visible = true;

            var handler = Scan;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handlers of ScanCancel run synchronously before the cancel button is hidden and the
        /// header box is recomputed and unlocked.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            UiWaiting(waiting: true);
            SetStatusMessage(Resources.remotedeploy_msg_cancelling_scan);
            var handler = ScanCancel;
            if (handler != null)
                handler(this, EventArgs.Empty);

            btnCancel.Visible = false;
            UpdateHeaderCheckState();
            checkboxHeader.Enabled = true;
        }

        /// <summary>
        /// Decides one tick value for all selected rows. For 4 selected rows: 0 ticked gives true,
        /// 4 gives false, 3 gives true (3 &gt; 2), and 2 or 1 give false. For 5 rows, 3 ticked
        /// gives true because total / 2 is 2.
        /// </summary>
        private void gridProbedDevices_KeyPress(object sender, KeyPressEventArgs e)
        {
            int checkedCount = gridProbedDevices.SelectedRows.Cast<DataGridViewRow>().Count(row => ((bool)row.Cells["colCheck"].Value));
            int total = gridProbedDevices.SelectedRows.Count;
            bool check = checkedCount == 0 || (checkedCount != total && checkedCount > total / 2);

            foreach (DataGridViewRow row in gridProbedDevices.SelectedRows)
            {
                row.Cells["colCheck"].Value = check;
            }
        }

        /// <summary>
        /// Any cell change, including programmatic ones, re-evaluates the add button and the header
        /// box.
        /// </summary>
        private void gridProbedDevices_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SetBtnAddToQueueSensitivity(uiWaiting: false);
            UpdateHeaderCheckState();
        }

        private void gridProbedDevices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the checkbox edit on the click itself, so CellValueChanged fires at once
            // instead of when the cell loses focus.
            gridProbedDevices.EndEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void gridDeployJobs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            SetBtnRemoveFromQueueSensitivity(uiWaiting: false);
        }

        private void lvDeployJobs_ItemActivate(object sender, EventArgs e)
        {
            // Needs at least one selected job row, whose Tag holds the DeployJob set by
            // ShowDeployJobs.
            var deployJob = (DeployJob)gridDeployJobs.SelectedRows[0].Tag;
            ShowDeploymentResultMessage(deployJob);
        }

        private void lv_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // For a two-state item this swaps the requested state back, so items keep their state
            // while the spinner shows; for example, checking an unchecked item yields Unchecked.
            if (spinningProgress.Visible)
                e.NewValue = e.NewValue == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        }

        private void toolStripMenuItemSelect_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.ListViewItem item in (conMenuSelectAll.SourceControl as ListView).Items)
            {
                // Both menu items share this handler; only the item named menSelectAll ticks, and
                // any other item clears.
                item.Checked = ((sender as ToolStripMenuItem).Name == "menSelectAll") ? true : false;
            }
        }

        private void conMenuSelectAll_Opening(object sender, CancelEventArgs e)
        {
        }

        private void ShowDeploymentResultMessage(DeployJob deployJob)
        {
            // StdError is trimmed only for the emptiness test; whitespace-only output shows the
            // no-output text, and each resource falls back to English when it is null.
            string message = !string.IsNullOrEmpty(deployJob.StdError.Trim())
                                 ? deployJob.StdError
                                 : (Resources.remotedeploy_resmsg_no_output ?? "No output");
            TaskDialog.Show(
                string.Format(Resources.remotedeploy_resmsg_psexec ?? "Output for {0}", deployJob.Host),
                message,
                Resources.remotedeploy_resmsg_psexec_success ?? "A successful deployment",
                TaskDialogButton.OK,
                Resources.info_ico_large);
        }

        private string GetDeployJobResultMessage(DeployJob deployJob)
        {
            // Builds the three-line text used as the tooltip of a job's output cell, with the same
            // title, body and footer choice as the dialog.
            string format = "{0}\n{1}\n{2}";
            string title = String.Format(Resources.remotedeploy_resmsg_psexec ?? "Output for {0}", deployJob.Host);
            string tooltip = !string.IsNullOrEmpty(deployJob.StdError.Trim())
                                 ? deployJob.StdError
                                 : (Resources.remotedeploy_resmsg_no_output ?? "No output");
            string footer = Resources.remotedeploy_resmsg_psexec_success ?? "A successful deployment";
            return string.Format(format, title, tooltip, footer);
        }

        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridDeployJobs.SelectedRows.Count > 0)
            {
            }
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // Disables the toolbar before raising Settings. ShowDeploySettings, SettingsUpdated or
            // Error re-enable it.
            UiWaiting(waiting: true);
            var handler = Settings;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void btnAddToQueue_Click(object sender, EventArgs e)
        {
            UiWaiting(waiting: true);
            // Collects the host names of ticked rows and unticks each as it goes. Each untick
            // fires CellValueChanged, so the header box and add button follow. The list may be
            // empty.
            var hosts = new List<string>();

            foreach (
                DataGridViewRow row in
                    gridProbedDevices.Rows.Cast<DataGridViewRow>().Where(row => ((bool)row.Cells[0].Value)))
            {
                hosts.Add((string)row.Cells[1].Value);
                row.Cells[0].Value = false;
            }
            // Copied to a local before the null test, so an unsubscribe between the test and the
            // call cannot leave a null delegate to invoke. The false flag here contrasts with the
            // true flag sent by btnRemoveFromQueue_Click.
            EventHandler<DeployArgs> handler = DeployQueue;
            if (handler != null)
                handler(this, new DeployArgs(hosts, false));
        }

        private void btnRemoveFromQueue_Click(object sender, EventArgs e)
        {
            // gridDeployJobs has MultiSelect off, so this sends at most one host.
            UiWaiting(waiting: true);
            var hosts = new List<string>();
            // Job rows have no check column: the selected job is removed, its host in the first
            // cell.
            foreach (
                DataGridViewRow row in
                    gridDeployJobs.SelectedRows.Cast<DataGridViewRow>())
            {
                hosts.Add((string)row.Cells[0].Value);
            }
            EventHandler<DeployArgs> handler = DeployQueue;
            if (handler != null)
                handler(this, new DeployArgs(hosts, true));
        }

        private void btnManualAdd_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by the using block only after DeployQueue handlers have run;
            // nothing is queued unless it returns OK.
            using (var dialog = new DeployManualAddForm())
            {
                dialog.UserActivityEvent += OnUserActivity; //wire up useractivity event
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    dialog.Hide();
                    UiWaiting(waiting: true);
                    EventHandler<DeployArgs> handler = DeployQueue;
                    if (handler != null)
                        handler(this, new DeployArgs(dialog.Hosts, false));
                }
            }
        }

        /// <summary>
        /// Reads EditedFormattedValue rather than Value, so a tick still being edited already
        /// counts.
        /// </summary>
        private void SetBtnAddToQueueSensitivity(bool uiWaiting)
        {
            if (uiWaiting)
            {
                btnAddToQueue.Enabled = false;
            }
            else
            {
                var deployingRows = from DataGridViewRow row in gridProbedDevices.Rows
                                    where (bool)row.Cells[0].EditedFormattedValue
                                    select row;
                btnAddToQueue.Enabled = deployingRows.Count() > 0;
            }
        }

        private void SetBtnRemoveFromQueueSensitivity(bool uiWaiting)
        {
            if (uiWaiting)
                return;

            var deployingRows = from DataGridViewRow row in gridDeployJobs.Rows
                                where (bool)row.Cells[0].EditedFormattedValue
                                select row;
        }

        private void UpdateHeaderCheckState()
        {
            // Returns until the constructor has created the header box.
            if (checkboxHeader == null)
                return;

            // An empty grid gives tickCount 0 equal to Rows.Count 0, so the header shows Checked.
            // With 3 rows and 1 tick it shows Indeterminate.
            int tickCount = gridProbedDevices.Rows.Cast<DataGridViewRow>().Count(row => ((bool)row.Cells[0].Value));

            if (tickCount == gridProbedDevices.Rows.Count)
                checkboxHeader.CheckState = CheckState.Checked;
            else if (tickCount == 0)
                checkboxHeader.CheckState = CheckState.Unchecked;
            else
                checkboxHeader.CheckState = CheckState.Indeterminate;
        }

        #region IDeployPadView Members

        public void ShowProbedDevices(List<ProbedDevice> probedDevices)
        {
            // Empties the probed-devices grid.
            gridProbedDevices.Rows.Clear();
            var groups = new Dictionary<string, ListViewGroup>();
            foreach (ProbedDevice probedDevice in probedDevices)
            {
            }
        }

        private string GetJobComment(int result)
        {
            // The int is cast to DeployReturnCode. Named codes map to resource text with an
            // English fallback when the resource is null.
            switch ((DeployReturnCode)result)
            {
                case DeployReturnCode.Ok:
                    return Resources.remotedeploy_jobcomment_ok ?? "Install successful";

                case DeployReturnCode.OkReboot:
                    return Resources.remotedeploy_jobcomment_reinstall ?? "Install successful";

                case DeployReturnCode.ErrorCredentials:
                    return Resources.remotedeploy_jobcomment_nocredentials ?? "Skipped - Login credentials required";

                case DeployReturnCode.ErrorNoInstallFiles:
                    return Resources.remotedeploy_jobcomment_noinstallfiles ??
                           "Skipped - Installation files not available";

                case DeployReturnCode.Error:
                    return Resources.remotedeploy_jobcomment_unknownerror ?? "Check Output column";

                case DeployReturnCode.WaitingToStart:
                    return Resources.remotedeploy_jobcomment_waitingtostart ?? "Waiting to Start...";

                case DeployReturnCode.DownloadingSetup:
                    return Resources.remotedeploy_jobcomment_downloadingsetup ?? "Downloading Agent Setup...";

                case DeployReturnCode.Deploying:
                    return Resources.remotedeploy_jobcomment_deploying ?? "Deploying Agent...";

                default:
                    // Any other value is read as a Windows error code, and the system message for
                    // it is returned.
                    var ex = new Win32Exception(result);
                    return ex.Message;
            }
        }

        public void ShowDeployJobs(IEnumerable<DeployJob> deployJobs)
        {
            // Locks the same object as btnClearDeployJobs_Click, so a merge and a clear do not
            // interleave.
            lock (gridDeployJobs)
            {
                #region foreach
                foreach (DeployJob job in deployJobs)
                {
                    // see if this host is already being deployed
                    DeployJob workingJob = job;
                    // Matches rows by host, comparing cell 0 with Equals. The Any predicate
                    // updates the first matching row and returns true, so a new row is added only
                    // when no row matched.
                    if (!gridDeployJobs.Rows.Cast<DataGridViewRow>().Any(row =>
                    {
                        if (row.Cells[0].Value.Equals(workingJob.Host))
                        {
                            // The icon is a green tick for an attempted job with Result 0, a cross
                            // for an attempted job with any other result, and empty for an
                            // unattempted job.
                            row.Cells[1].Value = workingJob.InstallAttempted ?
                                (workingJob.Result == 0 ? Resources.tick_green_white_border : Resources.cross)
                                                  : (object)null;
                            row.Cells[2].Value = workingJob.InstallAttempted ? workingJob.TriedAt.ToString() : string.Empty;
                            row.Cells[3].Value = GetJobComment(workingJob.Result);
                            // Line breaks become spaces, then every double space is removed
                            // outright, so "a\r\n b" becomes "a  b" and then "ab".
                            row.Cells[4].Value = workingJob.InstallAttempted
                                                      ? workingJob.StdError.Replace("\r\n", " ").Replace("  ", string.Empty)
                                                      : string.Empty;
                            row.Cells[4].ToolTipText = GetDeployJobResultMessage(workingJob);
                            row.Tag = workingJob;
                            return true;
                        }
                        return false;
                    }))
                    {
                        // Values follow the column order host, icon, date, status, output, and the
                        // Tag is set as in the update branch. Every row therefore carries a
                        // DeployJob for the count and the sort below.
                        int rowIndex = gridDeployJobs.Rows.Add(job.Host,
                            job.InstallAttempted ? (job.Result == 0 ? Resources.tick_green_white_border : Resources.cross) : (object)null,
                              job.InstallAttempted ? job.TriedAt.ToString() : string.Empty,
                              GetJobComment(job.Result),
                              job.InstallAttempted ? job.StdError.Replace("\r\n", " ").Replace("  ", string.Empty)
                                                 : string.Empty);
                        gridDeployJobs.Rows[rowIndex].Cells[4].ToolTipText = GetDeployJobResultMessage(job);
                        gridDeployJobs.Rows[rowIndex].Tag = job;
                    }
                #endregion

                }
                // Re-enables the controls disabled by add, remove, manual add or settings.
                UiWaiting(waiting: false);

                // With no rows there is nothing to poll, so the timer stops.
                if (gridDeployJobs.Rows.Count == 0)
                {
                    if (timerRefreshJobs.Enabled)
                    {
                        timerRefreshJobs.Enabled = false;
                    }
                    return;
                }

                int count = gridDeployJobs.Rows.Cast<DataGridViewRow>().Count(row => ((DeployJob)row.Tag).InstallAttempted);

                // The timer runs only while some job is unattempted. Each tick disables it, so
                // another tick comes only after a later ShowDeployJobs call still finds a pending
                // job.
                if (count == gridDeployJobs.Rows.Count)
                {
                    //all done
                    timerRefreshJobs.Enabled = false;
                }
                else if (!timerRefreshJobs.Enabled)
                {
                    //Start timer running
                    timerRefreshJobs.Enabled = true;
                }
                btnClearDeployJobs.Enabled = true;
            }
        }

        public void QueueUpdated()
        {
            // Raised with EventArgs.Empty, both from the refresh timer and by direct callers.
            var handler = DeployInfo;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public void SettingsUpdated()
        {
            // Re-enables the toolbar; afterwards a warning is due unless a dialog has returned OK
            // with both user name and password.
            UiWaiting(waiting: false);
            _warnOnce = !_userPassSetOk;
        }

        /// <summary>
        /// Returns true at once when notifyUserIfMissing is set and credentials are complete.
        /// Returns false without a dialog if the user answers No. Otherwise it shows the dialog and
        /// returns true only on OK.
        /// </summary>
        public bool ShowDeploySettings(DeploySettings deploySettings, bool notifyUserIfMissing)
        {
            // Completeness here uses HasPassword, while _userPassSetOk below tests the Password
            // string.
            _warnOnce = string.IsNullOrEmpty(deploySettings.UserName) || !deploySettings.HasPassword;
            DialogResult retVal = DialogResult.Yes;
            if (notifyUserIfMissing)
            {
                if (_warnOnce)
                {
                    retVal = MessageBox.Show(this,
                        Resources.remotedeploy_msg_entercredentials ??
                        "You need to enter valid credentials before any deployments can be done. Enter credentials now?",
                        Resources.remotedeploy_msg_information ?? "Information",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk);
                }
                else
                {
                    return true;
                }
            }

            if (retVal == DialogResult.Yes)
            {
                // Re-enables the toolbar, which btnSettings_Click disabled, before the modal
                // dialog opens.
                UiWaiting(waiting: false);
                using (var dialog = new DeploySettingsForm(deploySettings))
                {
                    dialog.UserActivityEvent += OnUserActivity; //wire up useractivity event
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        dialog.Hide();
                        SettingsNeedSaving = true;
                        DeploySettings = dialog.Settings;
                        _userPassSetOk = !string.IsNullOrEmpty(dialog.Settings.UserName) &&
                                         !string.IsNullOrEmpty(dialog.Settings.Password);
                        return true;
                    }
                    SettingsNeedSaving = false;
                }
            }
            return false;
        }

        public override void Error(string message)
        {
            // The status is cleared and the base runs before the disposal test, because the
            // controls below must still exist.
            SetStatusMessage(string.Empty);

            base.Error(message);

            if (IsDisposed)
                return;

            // Stops job polling, so no further DeployInfo is raised after an error.
            if (timerRefreshJobs.Enabled)
                timerRefreshJobs.Enabled = false;
            UiWaiting(waiting: false);

            // The caption is the brand's short product name, or the product name resource when
            // that is null, then a dash and the host name of the workpad's device.
            MessageBox.Show(
                this,
                message,
                string.Format("{0} - {1}", _brand.ProductShortNameText ?? Resources.product_name,
                              DeviceWorkPadVM.Device.HostName),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        public void BeginDeviceScan()
        {
            // Must be paired with one EndDeviceScan or CancelScan, or the spinner stays visible.
            Interlocked.Increment(ref _runningActions);
            gridProbedDevices.Rows.Clear();
            SetStatusMessage(Resources.remotedeploy_msg_scanning);
        }

        public void AddProbedDevice(ProbedDevice probedDevice)
        {
            var dupRow = false;
            ProbedDevice rowDevice = null;
            int index = -1;
            DataGridViewRow dupDataGridViewRow = null;
            // Looks for an existing row whose Tag has the same HostName, using ordinal and
            // case-sensitive comparison, so "PC1" and "pc1" give two rows. Untagged rows are
            // skipped, and index ends on the matching row.
            foreach (DataGridViewRow currentRow in gridProbedDevices.Rows)
            {
                index++;
                if (currentRow.Tag == null || ((ProbedDevice)currentRow.Tag).HostName != probedDevice.HostName)
                    continue;
                dupRow = true;
                rowDevice = currentRow.Tag as ProbedDevice;
                dupDataGridViewRow = currentRow;
                break;
            }

            if (!dupRow)
            {
                try
                {
                    // The tick is computed before Add, so Rows.Count is the count without this
                    // row. With one row already present, a Checked header alone does not tick the
                    // new one; selectAll still does.
                    index = gridProbedDevices.Rows.Add(
                        ((selectAll || ((checkboxHeader.CheckState == CheckState.Checked) && (gridProbedDevices.Rows.Count != 1)))) ? true : false,
                        probedDevice.HostName,
                        probedDevice.MellalioInstalled == MellalioInstallStatus.None ?
                            null : probedDevice.MellalioInstalled == MellalioInstallStatus.Accessible ? Resources.tick_green_white_border : Resources.cross,
                        probedDevice.Version
                        );

                    // The Tag lets later reports, the sort and the status update find this device.
                    gridProbedDevices.Rows[index].Tag = probedDevice;
                }
                catch (Exception) { }
            }
            else
            {
                gridProbedDevices.Rows[index].Cells[0].Value = dupDataGridViewRow.Cells[0].Value;
                // The agent status only moves up from None, and then shows the green tick when
                // accessible, else the cross, as a new row does. A known status is never
                // overwritten by a later report.
                if (rowDevice.MellalioInstalled == 0 &&
                        probedDevice.MellalioInstalled != 0)
                {
                    rowDevice.MellalioInstalled = probedDevice.MellalioInstalled;
                    gridProbedDevices.Rows[index].Cells[2].Value = probedDevice.MellalioInstalled == MellalioInstallStatus.Accessible ? Resources.tick_green_white_border : Resources.cross;
                }

                // Any later non-empty version replaces the shown one; an empty version keeps it.
                if (!string.IsNullOrEmpty(probedDevice.Version))
                {
                    rowDevice.Version = probedDevice.Version;
                    gridProbedDevices.Rows[index].Cells[3].Value = probedDevice.Version;
                }
            }
            // Runs for both new and repeated hosts, because each can change the tick totals.
            UpdateHeaderCheckState();
        }

        public void EndDeviceScan()
        {
            // Decrementing before UiWaiting lets a single scan go from 1 to 0 and hide the
            // spinner. With two overlapping scans, the count goes from 2 to 1 and the spinner
            // stays.
            Interlocked.Decrement(ref _runningActions);
            UiWaiting(waiting: false);
            SetStatusMessage(string.Empty);

            btnCancel.Visible = false;
            UpdateHeaderCheckState();
            checkboxHeader.Enabled = true;
        }

        public void CancelScan()
        {
            // Same steps as EndDeviceScan, so exactly one of the two must follow each
            // BeginDeviceScan.
            Interlocked.Decrement(ref _runningActions);
            UiWaiting(waiting: false);
            SetStatusMessage(string.Empty);

            btnCancel.Visible = false;
            UpdateHeaderCheckState();
            checkboxHeader.Enabled = true;
        }

        /// <summary>
        /// The events below are raised synchronously on the UI thread from the click and timer
        /// handlers above.
        /// </summary>
        public event EventHandler Scan;

        public event EventHandler ScanCancel;

        public event EventHandler DeployInfo;

        public event EventHandler Settings;

        public event EventHandler<DeployArgs> DeployQueue;

        public event EventHandler<DeploySettingsArgs> SettingsUpdate;
        #endregion IDeployPadView Members

        private void btnClearDeployJobs_Click(object sender, EventArgs e)
        {
            // Takes the lock shared with ShowDeployJobs; the clear button stays disabled until
            // ShowDeployJobs runs again.
            lock (gridDeployJobs)
            {
                gridDeployJobs.Rows.Clear();
                btnClearDeployJobs.Enabled = false;
            }
        }

        private void timerRefreshJobs_Tick(object sender, EventArgs e)
        {
            // Disabled before raising DeployInfo so that each tick fires once. ShowDeployJobs
            // decides whether polling resumes.
            timerRefreshJobs.Enabled = false;
            QueueUpdated();
        }

        void SetStatusMessage(string message)
        {
            // When called off the UI thread, it re-enters itself through Invoke and blocks until
            // the label is updated.
            if (labelStatus.InvokeRequired)
            {
                labelStatus.Invoke(new Action<string>((msg) =>
                {
                    SetStatusMessage(msg);
                }), message);
            }
            else
            {
                // A null or empty message hides both the text and the sunken border, so an idle
                // bar shows nothing.
                if (string.IsNullOrEmpty(message))
                {
                    labelStatus.BorderStyle = BorderStyle.None;
                    labelStatus.Text = null;
                }
                else
                {
                    labelStatus.BorderStyle = BorderStyle.Fixed3D;
                    labelStatus.Text = message;
                }
            }
        }

        private void gridDeployJobs_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the icon column gets a custom order: 0 for not attempted, 1 for success and 2
            // for failure, so an ascending sort lists pending, then succeeded, then failed. Other
            // columns use the default comparison.
            if (e.Column.Index == 1)
            {
                var item1 = ((DeployJob)gridDeployJobs.Rows[e.RowIndex1].Tag);
                var item2 = ((DeployJob)gridDeployJobs.Rows[e.RowIndex2].Tag);
                int status1 = item1.InstallAttempted ? (item1.Result == 0 ? 1 : 2) : 0;
                int status2 = item2.InstallAttempted ? (item2.Result == 0 ? 1 : 2) : 0;

                e.SortResult = status1.CompareTo(status2);
                e.Handled = true;
            }
        }

        private void gridProbedDevices_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the installed-icon column gets a custom order: 0 for None, 1 for Accessible and
            // 2 for any other status, matching the blank, tick and cross icons.
            if (e.Column.Index == 2)
            {
                var item1 = ((ProbedDevice)gridProbedDevices.Rows[e.RowIndex1].Tag);
                var item2 = ((ProbedDevice)gridProbedDevices.Rows[e.RowIndex2].Tag);
                int status1 = (item1.MellalioInstalled == MellalioInstallStatus.None ? 0 :
                                item1.MellalioInstalled == MellalioInstallStatus.Accessible ? 1 : 2);
                int status2 = (item2.MellalioInstalled == MellalioInstallStatus.None ? 0 :
                                item2.MellalioInstalled == MellalioInstallStatus.Accessible ? 1 : 2);

                e.SortResult = status1.CompareTo(status2);
                e.Handled = true;
            }
        }
    }
}
