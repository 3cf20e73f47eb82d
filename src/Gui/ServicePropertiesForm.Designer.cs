namespace AlveNix.Mellalio.Tray.Gui
{
    partial class ServicePropertiesForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableProperties;
        private System.Windows.Forms.Label lblServiceName;
        private System.Windows.Forms.Label lblServiceNameVal;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.Label lblDisplayNameVal;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDescriptionVal;
        private System.Windows.Forms.Label lblStartupType;
        internal System.Windows.Forms.ComboBox cmbStartupType;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblStatusVal;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        internal System.Windows.Forms.Button btnStart;
        internal System.Windows.Forms.Button btnStop;
        internal System.Windows.Forms.Button btnPause;
        internal System.Windows.Forms.Button btnOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label NewLabel(string name, string text)
        {
            return new System.Windows.Forms.Label { Name = name, Text = text, AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 3, 3) };
        }

        private void InitializeComponent()
        {
            this.tableProperties = new System.Windows.Forms.TableLayoutPanel();
            this.lblServiceName = NewLabel("lblServiceName", "Service name:");
            this.lblServiceNameVal = NewLabel("lblServiceNameVal", "");
            this.lblDisplayName = NewLabel("lblDisplayName", "Display name:");
            this.lblDisplayNameVal = NewLabel("lblDisplayNameVal", "");
            this.lblDescription = NewLabel("lblDescription", "Description:");
            this.lblDescriptionVal = NewLabel("lblDescriptionVal", "");
            this.lblStartupType = NewLabel("lblStartupType", "Startup type:");
            this.cmbStartupType = new System.Windows.Forms.ComboBox();
            this.lblStatus = NewLabel("lblStatus", "Service status:");
            this.lblStatusVal = NewLabel("lblStatusVal", "");
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableProperties.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableProperties
            // 
            this.tableProperties.ColumnCount = 2;
            this.tableProperties.Controls.Add(this.lblServiceName, 0, 0);
            this.tableProperties.Controls.Add(this.lblServiceNameVal, 1, 0);
            this.tableProperties.Controls.Add(this.lblDisplayName, 0, 1);
            this.tableProperties.Controls.Add(this.lblDisplayNameVal, 1, 1);
            this.tableProperties.Controls.Add(this.lblDescription, 0, 2);
            this.tableProperties.Controls.Add(this.lblDescriptionVal, 1, 2);
            this.tableProperties.Controls.Add(this.lblStartupType, 0, 3);
            this.tableProperties.Controls.Add(this.cmbStartupType, 1, 3);
            this.tableProperties.Controls.Add(this.lblStatus, 0, 4);
            this.tableProperties.Controls.Add(this.lblStatusVal, 1, 4);
            this.tableProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableProperties.Name = "tableProperties";
            this.tableProperties.RowCount = 5;
            // 
            // cmbStartupType
            // 
            this.cmbStartupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartupType.Items.AddRange(new object[] { "Automatic", "Manual", "Disabled" });
            this.cmbStartupType.Name = "cmbStartupType";
            this.cmbStartupType.Width = 160;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnStart);
            this.pnlButtons.Controls.Add(this.btnStop);
            this.pnlButtons.Controls.Add(this.btnPause);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Height = 36;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnStart
            // 
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPause
            // 
            this.btnPause.Name = "btnPause";
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ServicePropertiesForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(420, 220);
            this.Controls.Add(this.tableProperties);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServicePropertiesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Service Properties";
            this.tableProperties.ResumeLayout(false);
            this.tableProperties.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
