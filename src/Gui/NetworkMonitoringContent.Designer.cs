namespace AlveNix.Mellalio.Tray.Gui
{
    partial class NetworkMonitoringContent
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView tvDocument;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.TextBox txtOid;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnPush;
        private System.Windows.Forms.Button btnPushSave;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox chkAutoRefresh;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Button NewButton(string name, string text, System.EventHandler click)
        {
            var button = new System.Windows.Forms.Button { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            this.pnlButtons.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.tvDocument = new System.Windows.Forms.TreeView();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.txtOid = new System.Windows.Forms.TextBox { Name = "txtOid", Width = 180, Enabled = false };
            this.chkAutoRefresh = new System.Windows.Forms.CheckBox { Name = "chkAutoRefresh", Text = "Auto refresh", AutoSize = true };
            this.SuspendLayout();
            // 
            // tvDocument
            // 
            this.tvDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDocument.HideSelection = false;
            this.tvDocument.Name = "tvDocument";
            this.tvDocument.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDocument_AfterSelect);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Controls.Add(this.txtOid);
            this.btnApply = NewButton("btnApply", "Apply", this.btnApply_Click);
            this.btnPush = NewButton("btnPush", "Push", this.btnPush_Click);
            this.btnPushSave = NewButton("btnPushSave", "Push and save", this.btnPush_Click);
            this.btnRefresh = NewButton("btnRefresh", "Refresh device", this.btnRefresh_Click);
            this.pnlButtons.Controls.Add(this.chkAutoRefresh);
            this.chkAutoRefresh.CheckedChanged += new System.EventHandler(this.chkAutoRefresh_CheckedChanged);
            // 
            // NetworkMonitoringContent
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.tvDocument);
            this.Controls.Add(this.pnlButtons);
            this.Name = "NetworkMonitoringContent";
            this.ResumeLayout(false);
        }
    }
}
