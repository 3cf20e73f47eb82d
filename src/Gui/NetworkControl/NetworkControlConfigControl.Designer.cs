namespace AlveNix.Mellalio.Tray.Gui.NetworkControl
{
    partial class NetworkControlConfigControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableFields;
        internal System.Windows.Forms.TextBox txtCommunity;
        internal System.Windows.Forms.TextBox txtOid;
        internal System.Windows.Forms.NumericUpDown numCount;
        internal System.Windows.Forms.CheckBox chkAutoOpenClient;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void AddField(string caption, System.Windows.Forms.Control field, int row)
        {
            this.tableFields.Controls.Add(new System.Windows.Forms.Label { Text = caption, AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 3, 3) }, 0, row);
            field.Width = 220;
            this.tableFields.Controls.Add(field, 1, row);
        }

        private void InitializeComponent()
        {
            this.tableFields = new System.Windows.Forms.TableLayoutPanel();
            this.txtCommunity = new System.Windows.Forms.TextBox { Name = "txtCommunity" };
            this.txtOid = new System.Windows.Forms.TextBox { Name = "txtOid" };
            this.numCount = new System.Windows.Forms.NumericUpDown { Name = "numCount", Minimum = 1, Maximum = 10 };
            this.chkAutoOpenClient = new System.Windows.Forms.CheckBox { Name = "chkAutoOpenClient", Text = "Open a tunnel's client when it is up" };
            this.SuspendLayout();
            // 
            // tableFields
            // 
            this.tableFields.ColumnCount = 2;
            this.tableFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableFields.Name = "tableFields";
            this.tableFields.RowCount = 4;
            AddField("Community:", this.txtCommunity, 0);
            AddField("OID:", this.txtOid, 1);
            AddField("Count:", this.numCount, 2);
            AddField("Client:", this.chkAutoOpenClient, 3);
            // 
            // NetworkControlConfigControl
            // 
            this.Controls.Add(this.tableFields);
            this.Name = "NetworkControlConfigControl";
            this.Size = new System.Drawing.Size(360, 128);
            this.ResumeLayout(false);
        }
    }
}
