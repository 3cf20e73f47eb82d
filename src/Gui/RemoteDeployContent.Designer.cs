namespace AlveNix.Mellalio.Tray.Gui
{
    partial class RemoteDeployContent
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ContextMenuStrip conMenuSelectAll;
        private System.Windows.Forms.ToolStripMenuItem menSelectAll;
        private System.Windows.Forms.ToolStripMenuItem menDeSelectAll;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.DataGridView gridProbedDevices;
        private System.Windows.Forms.FlowLayoutPanel pnlToolBarHistory;
        private System.Windows.Forms.TableLayoutPanel pnlToolbarDiscover;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHost;
        private System.Windows.Forms.DataGridViewImageColumn colMellalioInstalled;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVersion;
        private AlveNix.Mellalio.Tray.Controls.AEMImageButton btnSettings;
        private AlveNix.Mellalio.Tray.Controls.AEMButton btnManualAdd;
        private AlveNix.Mellalio.Tray.Controls.AEMImageButton btnAddToQueue;
        private AlveNix.Mellalio.Tray.Controls.SpinningProgress spinningProgress;
        private AlveNix.Mellalio.Tray.Controls.AEMButton btnScan;
        private AlveNix.Mellalio.Tray.Controls.AEMButton btnCancel;
        private System.Windows.Forms.ToolStripMenuItem psexecOutputToolStripMenuItem;
        private System.Windows.Forms.DataGridView gridDeployJobs;
        private AlveNix.Mellalio.Tray.Controls.AEMImageButton btnClearDeployJobs;
        private System.Windows.Forms.Timer timerRefreshJobs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJobHostname;
        private System.Windows.Forms.DataGridViewImageColumn colJobInstalled;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJobDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJobOutput;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJobPSExecOutput;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.Panel pnlProbedDevicesBorder;
        private System.Windows.Forms.Panel pnlDeployJobsBorder;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteDeployContent));
            this.conMenuSelectAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menDeSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.psexecOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gridProbedDevices = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colHost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMellalioInstalled = new System.Windows.Forms.DataGridViewImageColumn();
            this.colVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlToolbarDiscover = new System.Windows.Forms.TableLayoutPanel();
            this.btnScan = new AlveNix.Mellalio.Tray.Controls.AEMButton();
            this.spinningProgress = new AlveNix.Mellalio.Tray.Controls.SpinningProgress();
            this.btnCancel = new AlveNix.Mellalio.Tray.Controls.AEMButton();
            this.btnAddToQueue = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.btnSettings = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.labelStatus = new System.Windows.Forms.Label();
            this.gridDeployJobs = new System.Windows.Forms.DataGridView();
            this.colJobHostname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJobInstalled = new System.Windows.Forms.DataGridViewImageColumn();
            this.colJobDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJobOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJobPSExecOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlToolBarHistory = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlProbedDevicesBorder = new System.Windows.Forms.Panel();
            this.pnlDeployJobsBorder = new System.Windows.Forms.Panel();
            this.btnClearDeployJobs = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.btnManualAdd = new AlveNix.Mellalio.Tray.Controls.AEMButton();
            this.timerRefreshJobs = new System.Windows.Forms.Timer(this.components);
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.conMenuSelectAll.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.pnlProbedDevicesBorder.SuspendLayout();
            this.pnlDeployJobsBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProbedDevices)).BeginInit();
            this.pnlToolbarDiscover.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeployJobs)).BeginInit();
            this.pnlToolBarHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // conMenuSelectAll
            // 
            this.conMenuSelectAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menSelectAll,
            this.menDeSelectAll,
            this.psexecOutputToolStripMenuItem});
            this.conMenuSelectAll.Name = "conMenuSelectAll";
            this.conMenuSelectAll.Size = new System.Drawing.Size(150, 70);
            this.conMenuSelectAll.Opening += new System.ComponentModel.CancelEventHandler(this.conMenuSelectAll_Opening);
            // 
            // menSelectAll
            // 
            this.menSelectAll.Name = "menSelectAll";
            this.menSelectAll.Size = new System.Drawing.Size(149, 22);
            this.menSelectAll.Text = "Select All";
            this.menSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelect_Click);
            // 
            // menDeSelectAll
            // 
            this.menDeSelectAll.Name = "menDeSelectAll";
            this.menDeSelectAll.Size = new System.Drawing.Size(149, 22);
            this.menDeSelectAll.Text = "De-Select All";
            this.menDeSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelect_Click);
            // 
            // psexecOutputToolStripMenuItem
            // 
            this.psexecOutputToolStripMenuItem.Name = "psexecOutputToolStripMenuItem";
            this.psexecOutputToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.psexecOutputToolStripMenuItem.Text = "PSExec output";
            this.psexecOutputToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "computer_available.png");
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.pnlProbedDevicesBorder);
            this.splitContainer.Panel1.Controls.Add(this.pnlToolbarDiscover);
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(5);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.pnlDeployJobsBorder);
            this.splitContainer.Panel2.Controls.Add(this.pnlToolBarHistory);
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer.Size = new System.Drawing.Size(721, 592);
            this.splitContainer.SplitterDistance = 290;
            this.splitContainer.TabIndex = 67;
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(5);
            // 
            // pnlProbedDevicesBorder
            // 
            this.pnlProbedDevicesBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProbedDevicesBorder.Padding = new System.Windows.Forms.Padding(1);
            this.pnlProbedDevicesBorder.Location = new System.Drawing.Point(0, 28);
            this.pnlProbedDevicesBorder.Size = new System.Drawing.Size(721, 262);
            this.pnlProbedDevicesBorder.Controls.Add(this.gridProbedDevices);
            this.pnlProbedDevicesBorder.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            // 
            // gridProbedDevices
            // 
            this.gridProbedDevices.AllowUserToAddRows = false;
            this.gridProbedDevices.AllowUserToDeleteRows = false;
            this.gridProbedDevices.AllowUserToResizeRows = false;
            this.gridProbedDevices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridProbedDevices.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridProbedDevices.ForeColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.gridProbedDevices.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridProbedDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colHost,
            this.colMellalioInstalled,
            this.colVersion});
            this.gridProbedDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProbedDevices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.gridProbedDevices.Location = new System.Drawing.Point(0, 28);
            this.gridProbedDevices.Name = "gridProbedDevices";
            this.gridProbedDevices.RowHeadersVisible = false;
            this.gridProbedDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridProbedDevices.Size = new System.Drawing.Size(721, 262);
            this.gridProbedDevices.TabIndex = 6;
            this.gridProbedDevices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridProbedDevices_CellContentClick);
            this.gridProbedDevices.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridProbedDevices_CellValueChanged);
            this.gridProbedDevices.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.gridProbedDevices_SortCompare);
            this.gridProbedDevices.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridProbedDevices_KeyPress);
            // 
            // colCheck
            // 
            this.colCheck.Frozen = true;
            this.colCheck.HeaderText = "";
            this.colCheck.MinimumWidth = 25;
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheck.Width = 25;
            // 
            // colHost
            // 
            this.colHost.HeaderText = "Host";
            this.colHost.MinimumWidth = 100;
            this.colHost.Name = "colHost";
            this.colHost.ReadOnly = true;
            this.colHost.Width = 493;
            // 
            // colMellalioInstalled
            // 
            this.colMellalioInstalled.HeaderText = "Installed";
            this.colMellalioInstalled.Image = global::AlveNix.Mellalio.Tray.Properties.Resources.blank;
            this.colMellalioInstalled.Name = "colMellalioInstalled";
            this.colMellalioInstalled.ReadOnly = true;
            this.colMellalioInstalled.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colVersion
            // 
            this.colVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVersion.HeaderText = "Version";
            this.colVersion.MinimumWidth = 50;
            this.colVersion.Name = "colVersion";
            this.colVersion.ReadOnly = true;
            // 
            // pnlToolbarDiscover
            // 
            this.pnlToolbarDiscover.AutoScroll = true;
            this.pnlToolbarDiscover.ColumnCount = 6;
            this.pnlToolbarDiscover.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.pnlToolbarDiscover.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.pnlToolbarDiscover.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.pnlToolbarDiscover.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.pnlToolbarDiscover.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.pnlToolbarDiscover.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlToolbarDiscover.Controls.Add(this.btnSettings, 0, 0);
            this.pnlToolbarDiscover.Controls.Add(this.btnAddToQueue, 1, 0);
            this.pnlToolbarDiscover.Controls.Add(this.btnScan, 2, 0);
            this.pnlToolbarDiscover.Controls.Add(this.spinningProgress, 3, 0);
            this.pnlToolbarDiscover.Controls.Add(this.btnCancel, 4, 0);
            this.pnlToolbarDiscover.Controls.Add(this.labelStatus, 5, 0);
            this.pnlToolbarDiscover.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbarDiscover.Location = new System.Drawing.Point(0, 0);
            this.pnlToolbarDiscover.Name = "pnlToolbarDiscover";
            this.pnlToolbarDiscover.RowCount = 1;
            this.pnlToolbarDiscover.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.pnlToolbarDiscover.Size = new System.Drawing.Size(721, 32);
            this.pnlToolbarDiscover.TabIndex = 67;
            this.pnlToolbarDiscover.BackColor = System.Drawing.Color.White;
            // 
            // btnScan
            // 
            this.btnScan.AutoSize = true;
            this.btnScan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnScan.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScan.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnScan.Location = new System.Drawing.Point(0, 0);
            this.btnScan.Margin = new System.Windows.Forms.Padding(0);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(25, 25);
            this.btnScan.TabIndex = 0;
            this.btnScan.Text = "Device Discover";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // spinningProgress
            // 
            this.spinningProgress.BackColor = System.Drawing.Color.Transparent;
            this.spinningProgress.Enabled = false;
            this.spinningProgress.Location = new System.Drawing.Point(95, 0);
            this.spinningProgress.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.spinningProgress.Name = "spinningProgress";
            this.spinningProgress.Padding = new System.Windows.Forms.Padding(2);
            this.spinningProgress.Size = new System.Drawing.Size(28, 28);
            this.spinningProgress.TabIndex = 1;
            this.spinningProgress.TabStop = false;
            this.spinningProgress.TransistionSegment = 10;
            this.spinningProgress.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(123, 0);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel Discover";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAddToQueue
            // 
            this.btnAddToQueue.AutoSize = false;
            this.btnAddToQueue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddToQueue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddToQueue.Enabled = false;
            this.btnAddToQueue.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnAddToQueue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddToQueue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddToQueue.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddToQueue.Location = new System.Drawing.Point(218, 0);
            this.btnAddToQueue.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnAddToQueue.Name = "btnAddToQueue";
            this.btnAddToQueue.Size = new System.Drawing.Size(25, 25);
            this.btnAddToQueue.TabIndex = 3;
            this.btnAddToQueue.Image = global::AlveNix.Mellalio.Tray.Properties.Resources.add;
            this.btnAddToQueue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddToQueue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddToQueue.UseVisualStyleBackColor = true;
            this.btnAddToQueue.Click += new System.EventHandler(this.btnAddToQueue_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.AutoSize = false;
            this.btnSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSettings.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSettings.Location = new System.Drawing.Point(286, 0);
            this.btnSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(25, 25);
            this.btnSettings.TabIndex = 4;
            this.btnSettings.Image = global::AlveNix.Mellalio.Tray.Properties.Resources.settings;
            this.btnSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.BackColor = System.Drawing.Color.White;
            this.labelStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatus.Location = new System.Drawing.Point(346, 2);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 5);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(373, 24);
            this.labelStatus.TabIndex = 5;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDeployJobsBorder
            // 
            this.pnlDeployJobsBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeployJobsBorder.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDeployJobsBorder.Location = new System.Drawing.Point(0, 28);
            this.pnlDeployJobsBorder.Size = new System.Drawing.Size(721, 270);
            this.pnlDeployJobsBorder.Controls.Add(this.gridDeployJobs);
            this.pnlDeployJobsBorder.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            // 
            // gridDeployJobs
            // 
            this.gridDeployJobs.AllowUserToAddRows = false;
            this.gridDeployJobs.AllowUserToDeleteRows = false;
            this.gridDeployJobs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridDeployJobs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridDeployJobs.ForeColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.gridDeployJobs.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridDeployJobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDeployJobs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colJobHostname,
            this.colJobInstalled,
            this.colJobDate,
            this.colJobOutput,
            this.colJobPSExecOutput});
            this.gridDeployJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDeployJobs.Location = new System.Drawing.Point(0, 28);
            this.gridDeployJobs.MultiSelect = false;
            this.gridDeployJobs.Name = "gridDeployJobs";
            this.gridDeployJobs.RowHeadersVisible = false;
            this.gridDeployJobs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDeployJobs.Size = new System.Drawing.Size(721, 270);
            this.gridDeployJobs.TabIndex = 9;
            this.gridDeployJobs.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDeployJobs_CellContentClick);
            this.gridDeployJobs.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.gridDeployJobs_SortCompare);
            // 
            // colJobHostname
            // 
            this.colJobHostname.HeaderText = "Host Name";
            this.colJobHostname.MinimumWidth = 50;
            this.colJobHostname.Name = "colJobHostname";
            this.colJobHostname.ReadOnly = true;
            // 
            // colJobInstalled
            // 
            this.colJobInstalled.HeaderText = "Installed";
            this.colJobInstalled.Image = global::AlveNix.Mellalio.Tray.Properties.Resources.blank;
            this.colJobInstalled.MinimumWidth = 20;
            this.colJobInstalled.Name = "colJobInstalled";
            this.colJobInstalled.ReadOnly = true;
            this.colJobInstalled.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colJobDate
            // 
            this.colJobDate.HeaderText = "Date";
            this.colJobDate.MinimumWidth = 50;
            this.colJobDate.Name = "colJobDate";
            this.colJobDate.ReadOnly = true;
            this.colJobDate.Width = 80;
            // 
            // colJobOutput
            // 
            this.colJobOutput.HeaderText = "Status";
            this.colJobOutput.MinimumWidth = 50;
            this.colJobOutput.Name = "colJobOutput";
            this.colJobOutput.ReadOnly = true;
            this.colJobOutput.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colJobOutput.Width = 200;
            // 
            // colJobPSExecOutput
            // 
            this.colJobPSExecOutput.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colJobPSExecOutput.HeaderText = "Output";
            this.colJobPSExecOutput.MinimumWidth = 50;
            this.colJobPSExecOutput.Name = "colJobPSExecOutput";
            this.colJobPSExecOutput.ReadOnly = true;
            this.colJobPSExecOutput.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colJobPSExecOutput.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // pnlToolBarHistory
            // 
            this.pnlToolBarHistory.Controls.Add(this.btnClearDeployJobs);
            this.pnlToolBarHistory.Controls.Add(this.btnManualAdd);
            this.pnlToolBarHistory.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolBarHistory.Location = new System.Drawing.Point(0, 0);
            this.pnlToolBarHistory.Name = "pnlToolBarHistory";
            this.pnlToolBarHistory.Size = new System.Drawing.Size(721, 32);
            this.pnlToolBarHistory.TabIndex = 67;
            // 
            // btnClearDeployJobs
            // 
            this.btnClearDeployJobs.AutoSize = false;
            this.btnClearDeployJobs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClearDeployJobs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearDeployJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearDeployJobs.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnClearDeployJobs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearDeployJobs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearDeployJobs.Image = global::AlveNix.Mellalio.Tray.Properties.Resources.delete;
            this.btnClearDeployJobs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearDeployJobs.Location = new System.Drawing.Point(0, 0);
            this.btnClearDeployJobs.Margin = new System.Windows.Forms.Padding(0);
            this.btnClearDeployJobs.Name = "btnClearDeployJobs";
            this.btnClearDeployJobs.Size = new System.Drawing.Size(25, 25);
            this.btnClearDeployJobs.TabIndex = 7;
            this.btnClearDeployJobs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClearDeployJobs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearDeployJobs.UseVisualStyleBackColor = true;
            this.btnClearDeployJobs.Click += new System.EventHandler(this.btnClearDeployJobs_Click);
            // 
            // btnManualAdd
            // 
            this.btnManualAdd.AutoSize = true;
            this.btnManualAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnManualAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnManualAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnManualAdd.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnManualAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManualAdd.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnManualAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnManualAdd.Location = new System.Drawing.Point(60, 0);
            this.btnManualAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnManualAdd.Name = "btnManualAdd";
            this.btnManualAdd.Size = new System.Drawing.Size(97, 25);
            this.btnManualAdd.TabIndex = 8;
            this.btnManualAdd.Text = "Deploy Manually";
            this.btnManualAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnManualAdd.UseVisualStyleBackColor = true;
            this.btnManualAdd.Click += new System.EventHandler(this.btnManualAdd_Click);
            // 
            // timerRefreshJobs
            // 
            this.timerRefreshJobs.Interval = 2000;
            this.timerRefreshJobs.Tick += new System.EventHandler(this.timerRefreshJobs_Tick);
            // 
            // RemoteDeployContent
            // 
            this.BackColor = System.Drawing.Color.White;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(721, 592);
            this.Controls.Add(this.splitContainer);
            this.Name = "RemoteDeployContent";
            this.Controls.SetChildIndex(this.splitContainer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.conMenuSelectAll.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.pnlProbedDevicesBorder.ResumeLayout(false);
            this.pnlProbedDevicesBorder.PerformLayout();
            this.pnlDeployJobsBorder.ResumeLayout(false);
            this.pnlDeployJobsBorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProbedDevices)).EndInit();
            this.pnlToolbarDiscover.ResumeLayout(false);
            this.pnlToolbarDiscover.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeployJobs)).EndInit();
            this.pnlToolBarHistory.ResumeLayout(false);
            this.pnlToolBarHistory.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
