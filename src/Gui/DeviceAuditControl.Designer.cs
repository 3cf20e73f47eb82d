namespace AlveNix.Mellalio.Tray.Gui
{
    partial class DeviceAuditControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableInfo;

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
            this.tableInfo = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableInfo
            // 
            this.tableInfo.AutoSize = true;
            this.tableInfo.ColumnCount = 2;
            this.tableInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableInfo.Name = "tableInfo";
            // 
            // DeviceAuditControl
            // 
            this.Controls.Add(this.tableInfo);
            this.Name = "DeviceAuditControl";
            this.Size = new System.Drawing.Size(500, 400);
            this.ResumeLayout(false);
        }
    }
}
