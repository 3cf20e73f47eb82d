namespace AlveNix.Mellalio.Tray.Gui
{
    partial class DeployManualAddForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHosts;
        internal System.Windows.Forms.TextBox txtHosts;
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

        private void InitializeComponent()
        {
            this.lblHosts = new System.Windows.Forms.Label { Name = "lblHosts", Text = "Host names or addresses, one a line:", AutoSize = true, Location = new System.Drawing.Point(12, 12) };
            this.txtHosts = new System.Windows.Forms.TextBox { Name = "txtHosts", Multiline = true, ScrollBars = System.Windows.Forms.ScrollBars.Vertical, Location = new System.Drawing.Point(12, 32), Size = new System.Drawing.Size(316, 120) };
            this.btnOK = new System.Windows.Forms.Button { Name = "btnOK", Text = "OK", DialogResult = System.Windows.Forms.DialogResult.OK, Location = new System.Drawing.Point(172, 162) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "Cancel", DialogResult = System.Windows.Forms.DialogResult.Cancel, Location = new System.Drawing.Point(253, 162) };
            this.SuspendLayout();
            // 
            // DeployManualAddForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 196);
            this.Controls.Add(this.lblHosts);
            this.Controls.Add(this.txtHosts);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeployManualAddForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Deploy Manually";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
