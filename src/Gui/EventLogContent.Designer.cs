namespace AlveNix.Mellalio.Tray.Gui
{
    partial class EventLogContent
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstLogs;
        private System.Windows.Forms.Splitter splitter;
        private AlveNix.Mellalio.Tray.Controls.ListViewNF lvEntries;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colLevel;
        private System.Windows.Forms.ColumnHeader colSource;
        private System.Windows.Forms.ColumnHeader colMessage;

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
            this.lstLogs = new System.Windows.Forms.ListBox();
            this.splitter = new System.Windows.Forms.Splitter();
            this.lvEntries = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colLevel = new System.Windows.Forms.ColumnHeader();
            this.colSource = new System.Windows.Forms.ColumnHeader();
            this.colMessage = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lstLogs
            // 
            this.lstLogs.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstLogs.Name = "lstLogs";
            this.lstLogs.Width = 160;
            this.lstLogs.SelectedIndexChanged += new System.EventHandler(this.lstLogs_SelectedIndexChanged);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitter.Name = "splitter";
            // 
            // lvEntries
            // 
            this.lvEntries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colTime, this.colLevel, this.colSource, this.colMessage });
            this.lvEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEntries.FullRowSelect = true;
            this.lvEntries.Name = "lvEntries";
            this.lvEntries.View = System.Windows.Forms.View.Details;
            this.colTime.Text = "Date and time";
            this.colTime.Width = 130;
            this.colLevel.Text = "Level";
            this.colLevel.Width = 80;
            this.colSource.Text = "Source";
            this.colSource.Width = 160;
            this.colMessage.Text = "Message";
            this.colMessage.Width = 400;
            // 
            // EventLogContent
            // 
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.lvEntries);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.lstLogs);
            this.Name = "EventLogContent";
            this.ResumeLayout(false);
        }
    }
}
