namespace AlveNix.Mellalio.Tray.Gui.MappedDrives
{
    partial class NewMappedDrive
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableFields;
        internal System.Windows.Forms.ComboBox cmbLetter;
        internal System.Windows.Forms.TextBox txtPath;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            field.Width = 240;
            this.tableFields.Controls.Add(field, 1, row);
        }

        private void InitializeComponent()
        {
            this.tableFields = new System.Windows.Forms.TableLayoutPanel();
            this.cmbLetter = new System.Windows.Forms.ComboBox { Name = "cmbLetter", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList };
            this.txtPath = new System.Windows.Forms.TextBox { Name = "txtPath" };
            this.txtPassword = new System.Windows.Forms.TextBox { Name = "txtPassword", UseSystemPasswordChar = true };
            this.btnOK = new System.Windows.Forms.Button { Name = "btnOK", Text = "OK", DialogResult = System.Windows.Forms.DialogResult.OK, Location = new System.Drawing.Point(176, 140) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "Cancel", DialogResult = System.Windows.Forms.DialogResult.Cancel, Location = new System.Drawing.Point(257, 140) };
            this.SuspendLayout();
            // 
            // tableFields
            // 
            this.tableFields.ColumnCount = 2;
            this.tableFields.Location = new System.Drawing.Point(8, 8);
            this.tableFields.Name = "tableFields";
            this.tableFields.RowCount = 3;
            this.tableFields.Size = new System.Drawing.Size(330, 124);
            AddField("Drive letter:", this.cmbLetter, 0);
            AddField("Folder:", this.txtPath, 1);
            AddField("Password:", this.txtPassword, 2);
            // 
            // NewMappedDrive
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 172);
            this.Controls.Add(this.tableFields);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewMappedDrive";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
