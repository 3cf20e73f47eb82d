namespace AlveNix.Mellalio.Tray.Gui
{
    partial class TaskManagerContent
    {
        private System.ComponentModel.IContainer components = null;
        private AlveNix.Mellalio.Tray.Controls.ListViewNF lvProcesses;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colMemory;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblLoad;
        private System.Windows.Forms.Button btnEndProcess;
        private System.Windows.Forms.Timer timerRefresh;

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
            this.lvProcesses = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colMemory = new System.Windows.Forms.ColumnHeader();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblLoad = new System.Windows.Forms.Label();
            this.btnEndProcess = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvProcesses
            // 
            this.lvProcesses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colId, this.colMemory });
            this.lvProcesses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProcesses.FullRowSelect = true;
            this.lvProcesses.Name = "lvProcesses";
            this.lvProcesses.View = System.Windows.Forms.View.Details;
            this.colName.Text = "Process";
            this.colName.Width = 220;
            this.colId.Text = "PID";
            this.colId.Width = 70;
            this.colMemory.Text = "Memory";
            this.colMemory.Width = 100;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblLoad);
            this.pnlBottom.Controls.Add(this.btnEndProcess);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Height = 32;
            this.pnlBottom.Name = "pnlBottom";
            // 
            // lblLoad
            // 
            this.lblLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnEndProcess
            // 
            this.btnEndProcess.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEndProcess.Name = "btnEndProcess";
            this.btnEndProcess.Text = "End process";
            this.btnEndProcess.Width = 100;
            this.btnEndProcess.Click += new System.EventHandler(this.btnEndProcess_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 2000;
            this.timerRefresh.Tick += new System.EventHandler(this.ReadingsNeeded);
            // 
            // TaskManagerContent
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.lvProcesses);
            this.Controls.Add(this.pnlBottom);
            this.Name = "TaskManagerContent";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
