namespace AlveNix.Mellalio.Tray.Gui
{
    partial class MyAppsContent
    {
        private System.ComponentModel.IContainer components = null;
        private AlveNix.Mellalio.Tray.Controls.ListViewNF lvApps;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Timer timerStatus;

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
            this.lvApps = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.btnRun = new System.Windows.Forms.Button();
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lvApps
            // 
            this.lvApps.Columns.Add("App", 240);
            this.lvApps.Columns.Add("Status", 120);
            this.lvApps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvApps.FullRowSelect = true;
            this.lvApps.MultiSelect = false;
            this.lvApps.Name = "lvApps";
            this.lvApps.View = System.Windows.Forms.View.Details;
            // 
            // btnRun
            // 
            this.btnRun.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnRun.Name = "btnRun";
            this.btnRun.Text = "Run";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 500;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // MyAppsContent
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.lvApps);
            this.Controls.Add(this.btnRun);
            this.Name = "MyAppsContent";
            this.ResumeLayout(false);
        }
    }
}
