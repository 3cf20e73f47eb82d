namespace AlveNix.Mellalio.Tray.Gui.MappedDrives
{
    partial class RemoteMappedDrivesContent
    {
        private System.ComponentModel.IContainer components = null;
        private AlveNix.Mellalio.Tray.Controls.ListViewNF lvDisks;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colFormat;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ColumnHeader colFree;
        private System.Windows.Forms.FlowLayoutPanel pnlGroups;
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
            this.lvDisks = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colFormat = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colFree = new System.Windows.Forms.ColumnHeader();
            this.pnlGroups = new System.Windows.Forms.FlowLayoutPanel();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lvDisks
            // 
            this.lvDisks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colFormat, this.colSize, this.colFree });
            this.lvDisks.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvDisks.Height = 120;
            this.lvDisks.Name = "lvDisks";
            this.lvDisks.View = System.Windows.Forms.View.Details;
            this.colName.Text = "Disk";
            this.colName.Width = 200;
            this.colFormat.Text = "Format";
            this.colSize.Text = "Size";
            this.colSize.Width = 90;
            this.colFree.Text = "Free";
            this.colFree.Width = 90;
            // 
            // pnlGroups
            // 
            this.pnlGroups.AutoScroll = true;
            this.pnlGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroups.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlGroups.Name = "pnlGroups";
            this.pnlGroups.WrapContents = false;
            // 
            // lstLog
            // 
            this.lstLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lstLog.Height = 100;
            this.lstLog.Name = "lstLog";
            // 
            // RemoteMappedDrivesContent
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.pnlGroups);
            this.Controls.Add(this.lvDisks);
            this.Controls.Add(this.lstLog);
            this.Name = "RemoteMappedDrivesContent";
            this.ResumeLayout(false);
        }
    }
}
