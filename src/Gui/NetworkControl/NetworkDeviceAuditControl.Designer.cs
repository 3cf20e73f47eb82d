namespace AlveNix.Mellalio.Tray.Gui.NetworkControl
{
    partial class NetworkDeviceAuditControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableInfo;
        private System.Windows.Forms.Label lblHostNameVal;
        private System.Windows.Forms.Label lblProfileVal;
        private System.Windows.Forms.Label lblTypeVal;
        private System.Windows.Forms.Label lblAddressVal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label AddRow(string caption, string name, int row)
        {
            this.tableInfo.Controls.Add(new System.Windows.Forms.Label { Text = caption, AutoSize = true }, 0, row);
            var value = new System.Windows.Forms.Label { Name = name, AutoSize = true };
            this.tableInfo.Controls.Add(value, 1, row);
            return value;
        }

        private void InitializeComponent()
        {
            this.tableInfo = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableInfo
            // 
            this.tableInfo.ColumnCount = 2;
            this.tableInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableInfo.Name = "tableInfo";
            this.tableInfo.RowCount = 4;
            this.lblHostNameVal = AddRow("Host name", "lblHostNameVal", 0);
            this.lblProfileVal = AddRow("Profile", "lblProfileVal", 1);
            this.lblTypeVal = AddRow("Type", "lblTypeVal", 2);
            this.lblAddressVal = AddRow("Address", "lblAddressVal", 3);
            // 
            // NetworkDeviceAuditControl
            // 
            this.Controls.Add(this.tableInfo);
            this.Name = "NetworkDeviceAuditControl";
            this.Size = new System.Drawing.Size(500, 200);
            this.ResumeLayout(false);
        }
    }
}
