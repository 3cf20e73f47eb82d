namespace AlveNix.Mellalio.Tray.Gui
{
    partial class CmdShellContent
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.TextBox txtCommand;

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
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtOutput
            // 
            this.txtOutput.BackColor = System.Drawing.Color.Black;
            this.txtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutput.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.txtOutput.ForeColor = System.Drawing.Color.LightGray;
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // txtCommand
            // 
            this.txtCommand.PreviewKeyDown += (s, e) => e.IsInputKey |= e.KeyCode == System.Windows.Forms.Keys.Tab;
            this.txtCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCommand.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommand_KeyDown);
            // 
            // CmdShellContent
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.txtCommand);
            this.Name = "CmdShellContent";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
