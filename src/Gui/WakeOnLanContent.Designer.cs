namespace AlveNix.Mellalio.Tray.Gui
{
    partial class WakeOnLanContent
    {
        private System.ComponentModel.IContainer components = null;
        private AlveNix.Mellalio.Tray.Controls.ListViewNF lstDevices;
        private System.Windows.Forms.Button btnWake;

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
            this.lstDevices = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.btnWake = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstDevices
            // 
            this.lstDevices.CheckBoxes = true;
            this.lstDevices.Columns.Add("Device", 240);
            this.lstDevices.Columns.Add("Status", 120);
            this.lstDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.View = System.Windows.Forms.View.Details;
            // 
            // btnWake
            // 
            this.btnWake.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnWake.Name = "btnWake";
            this.btnWake.Text = "Wake up";
            this.btnWake.Click += new System.EventHandler(this.btnWake_Click);
            // 
            // WakeOnLanContent
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.lstDevices);
            this.Controls.Add(this.btnWake);
            this.Name = "WakeOnLanContent";
            this.ResumeLayout(false);
        }
    }
}
