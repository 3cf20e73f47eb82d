namespace AlveNix.Mellalio.Tray.Gui
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion Using Directives

    partial class VncContent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlVncToolbar = new System.Windows.Forms.FlowLayoutPanel();
            this.chkRemoteInput = new System.Windows.Forms.CheckBox();
            this.chkViewOnly = new System.Windows.Forms.CheckBox();
            this.btnMonitorSwitch = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.btnMirrorDriver = new System.Windows.Forms.Button();
            this.btnColors = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.btnRefreshScreen = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.trackBarQuality = new System.Windows.Forms.TrackBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cmStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sixtyFourStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twoFiftySixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerQuality = new System.Windows.Forms.Timer(this.components);
            this.lblConnecting = new System.Windows.Forms.Label();
            this.pnlConnecting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlVncToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQuality)).BeginInit();
            this.cmStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConnecting
            // 
            this.pnlConnecting.Controls.Add(this.lblConnecting);
            this.pnlConnecting.Size = new System.Drawing.Size(725, 330);
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Size = new System.Drawing.Size(725, 28);
            // 
            // pnlVncToolbar
            // 
            this.pnlVncToolbar.BackColor = System.Drawing.Color.White;
            this.pnlVncToolbar.Controls.Add(this.btnMonitorSwitch);
            this.pnlVncToolbar.Controls.Add(this.btnMirrorDriver);
            this.pnlVncToolbar.Controls.Add(this.btnRefreshScreen);
            this.pnlVncToolbar.Controls.Add(this.btnColors);
            this.pnlVncToolbar.Controls.Add(this.chkRemoteInput);
            this.pnlVncToolbar.Controls.Add(this.chkViewOnly);
            this.pnlVncToolbar.Controls.Add(this.trackBarQuality);
            this.pnlVncToolbar.Location = new System.Drawing.Point(9, 120);
            this.pnlVncToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVncToolbar.Name = "pnlVncToolbar";
            this.pnlVncToolbar.Size = new System.Drawing.Size(707, 28);
            this.pnlVncToolbar.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pnlVncToolbar.TabIndex = 12;
            this.pnlVncToolbar.WrapContents = false;
            this.pnlVncToolbar.MouseEnter += new System.EventHandler(this.pnlVncToolbar_MouseEnter);
            this.pnlVncToolbar.MouseLeave += new System.EventHandler(this.pnlVncToolbar_MouseLeave);
            this.pnlVncToolbar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // chkRemoteInput
            // 
            this.chkRemoteInput.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRemoteInput.AutoSize = true;
            this.chkRemoteInput.Checked = true;
            this.chkRemoteInput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRemoteInput.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.chkRemoteInput.Location = new System.Drawing.Point(74, 5);
            this.chkRemoteInput.Name = "chkRemoteInput";
            this.chkRemoteInput.Size = new System.Drawing.Size(92, 17);
            this.chkRemoteInput.TabIndex = 25;
            this.chkRemoteInput.Text = "Remote Input";
            this.chkRemoteInput.UseVisualStyleBackColor = true;
            this.chkRemoteInput.CheckedChanged += new System.EventHandler(this.chkRemoteInput_CheckedChanged);
            this.chkRemoteInput.ForeColor = AlveNix.Mellalio.Tray.Util.AEMUIHelper.Grey102;
            // 
            // chkViewOnly
            // 
            this.chkViewOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkViewOnly.AutoSize = true;
            this.chkViewOnly.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.chkViewOnly.Location = new System.Drawing.Point(1, 5);
            this.chkViewOnly.Name = "chkViewOnly";
            this.chkViewOnly.Size = new System.Drawing.Size(73, 17);
            this.chkViewOnly.TabIndex = 24;
            this.chkViewOnly.Text = "View Only";
            this.chkViewOnly.UseVisualStyleBackColor = true;
            this.chkViewOnly.CheckedChanged += new System.EventHandler(this.chkViewOnly_CheckedChanged);
            this.chkViewOnly.ForeColor = AlveNix.Mellalio.Tray.Util.AEMUIHelper.Grey102;
            // 
            // btnMonitorSwitch
            // 
            this.btnMonitorSwitch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMonitorSwitch.AutoSize = false;
            this.btnMonitorSwitch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnMonitorSwitch.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnMonitorSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonitorSwitch.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnMonitorSwitch.Image = global::AlveNix.Mellalio.Tray.Properties.Resources.monitor;
            this.btnMonitorSwitch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMonitorSwitch.Location = new System.Drawing.Point(356, 0);
            this.btnMonitorSwitch.Name = "btnMonitorSwitch";
            this.btnMonitorSwitch.Size = new System.Drawing.Size(25, 25);
            this.btnMonitorSwitch.Margin = new Padding(0, 0, 0, 0);
            this.btnMonitorSwitch.TabIndex = 23;
            this.btnMonitorSwitch.Text = "Monitors";
            this.btnMonitorSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMonitorSwitch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.btnMonitorSwitch, "Switch Multi Monitor View Mode");
            this.btnMonitorSwitch.UseVisualStyleBackColor = true;
            this.btnMonitorSwitch.Click += new System.EventHandler(this.btnMonitorSwitch_Click);
            // 
            // btnMirrorDriver
            // 
            this.btnMirrorDriver.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMirrorDriver.AutoSize = true;
            this.btnMirrorDriver.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMirrorDriver.BackColor = System.Drawing.SystemColors.Info;
            this.btnMirrorDriver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMirrorDriver.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnMirrorDriver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMirrorDriver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMirrorDriver.Location = new System.Drawing.Point(461, 0);
            this.btnMirrorDriver.Margin = new Padding(0, 0, 0, 0);
            this.btnMirrorDriver.Name = "btnMirrorDriver";
            this.btnMirrorDriver.Size = new System.Drawing.Size(189, 25);
            this.btnMirrorDriver.TabIndex = 22;
            this.btnMirrorDriver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMirrorDriver.UseVisualStyleBackColor = false;
            this.btnMirrorDriver.Visible = false;
            this.btnMirrorDriver.Click += new System.EventHandler(this.btnMirrorDriver_Click);
            // 
            // btnColors
            // 
            this.btnColors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnColors.AutoSize = false;
            this.btnColors.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnColors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnColors.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnColors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColors.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnColors.Image = global::AlveNix.Mellalio.Tray.Properties.Resources.colours;
            this.btnColors.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnColors.Location = new System.Drawing.Point(166, 0);
            this.btnColors.Margin = new Padding(0, 0, 0, 0);
            this.btnColors.Name = "btnColors";
            this.btnColors.Size = new System.Drawing.Size(25, 25);
            this.btnColors.TabIndex = 21;
            this.btnColors.Text = "Colors";
            this.btnColors.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnColors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColors.UseVisualStyleBackColor = true;
            this.btnColors.Click += new System.EventHandler(this.btnColors_Click);
            this.toolTip.SetToolTip(this.btnColors, "Colors");
            // 
            // btnRefreshScreen
            // 
            this.btnRefreshScreen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRefreshScreen.AutoSize = false;
            this.btnRefreshScreen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnRefreshScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefreshScreen.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnRefreshScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshScreen.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshScreen.Image = global::AlveNix.Mellalio.Tray.Properties.Resources.refreshscreen;
            this.btnRefreshScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefreshScreen.Location = new System.Drawing.Point(0, 0);
            this.btnRefreshScreen.Margin = new Padding(0, 0, 0, 0);
            this.btnRefreshScreen.Name = "btnRefreshScreen";
            this.btnRefreshScreen.Size = new System.Drawing.Size(25, 25);
            this.btnRefreshScreen.TabIndex = 20;
            this.btnRefreshScreen.Text = "Refresh";
            this.btnRefreshScreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefreshScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshScreen.UseVisualStyleBackColor = true;
            this.btnRefreshScreen.Click += new System.EventHandler(this.btnRefreshScreen_Click);
            this.btnRefreshScreen.MouseEnter += new System.EventHandler(this.pnlVncToolbar_MouseEnter);
            this.btnRefreshScreen.MouseLeave += new System.EventHandler(this.pnlVncToolbar_MouseLeave);
            this.toolTip.SetToolTip(this.btnRefreshScreen, "Refresh");
            // 
            // trackBarQuality
            // 
            this.trackBarQuality.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.trackBarQuality.BackColor = System.Drawing.Color.White;
            this.trackBarQuality.AutoSize = false;
            this.trackBarQuality.LargeChange = 1;
            this.trackBarQuality.Location = new System.Drawing.Point(306, 0);
            this.trackBarQuality.Margin = new Padding(0, 0, 0, 0);
            this.trackBarQuality.Maximum = 2;
            this.trackBarQuality.Name = "trackBarQuality";
            this.trackBarQuality.Size = new System.Drawing.Size(80, 25);
            this.trackBarQuality.TabIndex = 19;
            this.trackBarQuality.Value = 1;
            this.trackBarQuality.ValueChanged += new System.EventHandler(this.trackBarQuality_ValueChanged);
            this.trackBarQuality.MouseEnter += new System.EventHandler(this.pnlVncToolbar_MouseEnter);
            this.trackBarQuality.MouseLeave += new System.EventHandler(this.pnlVncToolbar_MouseLeave);
            // 
            // cmStrip
            // 
            this.cmStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eightToolStripMenuItem,
            this.sixtyFourStripMenuItem,
            this.twoFiftySixToolStripMenuItem,
            this.fullColorToolStripMenuItem});
            this.cmStrip.Name = "cmStrip";
            this.cmStrip.Size = new System.Drawing.Size(130, 92);
            // 
            // eightToolStripMenuItem
            // 
            this.eightToolStripMenuItem.Name = "eightToolStripMenuItem";
            this.eightToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.eightToolStripMenuItem.Text = "8 Colors";
            this.eightToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // sixtyFourStripMenuItem
            // 
            this.sixtyFourStripMenuItem.Name = "sixtyFourStripMenuItem";
            this.sixtyFourStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.sixtyFourStripMenuItem.Text = "64 Colors";
            this.sixtyFourStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // twoFiftySixToolStripMenuItem
            // 
            this.twoFiftySixToolStripMenuItem.Name = "twoFiftySixToolStripMenuItem";
            this.twoFiftySixToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.twoFiftySixToolStripMenuItem.Text = "256 Colors";
            this.twoFiftySixToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // fullColorToolStripMenuItem
            // 
            this.fullColorToolStripMenuItem.Name = "fullColorToolStripMenuItem";
            this.fullColorToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.fullColorToolStripMenuItem.Text = "Full Color";
            this.fullColorToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // timerQuality
            // 
            this.timerQuality.Enabled = true;
            this.timerQuality.Interval = 5000;
            this.timerQuality.Tick += new System.EventHandler(this.timerQuality_Tick);
            // 
            // lblConnecting
            // 
            this.lblConnecting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblConnecting.Location = new System.Drawing.Point(0, 0);
            this.lblConnecting.Name = "lblConnecting";
            this.lblConnecting.Size = new System.Drawing.Size(725, 330);
            this.lblConnecting.TabIndex = 0;
            this.lblConnecting.Text = "Setting up session...";
            this.lblConnecting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VncContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(725, 358);
            this.Controls.Add(this.pnlVncToolbar);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VncContent";
            this.Controls.SetChildIndex(this.pnlToolbar, 0);
            this.Controls.SetChildIndex(this.pnlConnecting, 0);
            this.Controls.SetChildIndex(this.pnlVncToolbar, 0);
            this.pnlConnecting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlVncToolbar.ResumeLayout(false);
            this.pnlVncToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQuality)).EndInit();
            this.cmStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Field Declarations

        private FlowLayoutPanel pnlVncToolbar;
        private TrackBar trackBarQuality;
        private ToolTip toolTip;
        private Controls.AEMImageButton btnRefreshScreen;
        private Controls.AEMImageButton btnColors;
        private ContextMenuStrip cmStrip;
        private ToolStripMenuItem eightToolStripMenuItem;
        private ToolStripMenuItem sixtyFourStripMenuItem;
        private Button btnMirrorDriver;
        private ToolStripMenuItem twoFiftySixToolStripMenuItem;
        private ToolStripMenuItem fullColorToolStripMenuItem;
        private Controls.AEMImageButton btnMonitorSwitch;
        private Timer timerQuality;
        protected Label lblConnecting;
        private CheckBox chkViewOnly;
        private CheckBox chkRemoteInput;

        #endregion Field Declarations
    }
}
