namespace AlveNix.Mellalio.Tray.Gui.NetworkControl
{
    partial class NetworkControlContent
    {
        private System.ComponentModel.IContainer components = null;
        private NetworkControlConfigControl configControl;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ListBox lstLog;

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
            this.configControl = new NetworkControlConfigControl();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // configControl
            // 
            this.configControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.configControl.Name = "configControl";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnStart);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.lblStatus);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Name = "pnlButtons";
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save settings";
            this.btnSave.AutoSize = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.lblStatus.Name = "lblStatus";
            // 
            // lstLog
            // 
            this.lstLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLog.Name = "lstLog";
            // 
            // NetworkControlContent
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.configControl);
            this.Name = "NetworkControlContent";
            this.ResumeLayout(false);
        }
    }
}
