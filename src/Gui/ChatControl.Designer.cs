namespace AlveNix.Mellalio.Tray.Gui
{
    partial class ChatControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel pnlMessages;
        private System.Windows.Forms.Panel pnlInput;
        internal System.Windows.Forms.TextBox txtChatMessage;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.LinkLabel lnkCopyAll;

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
            this.pnlMessages = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.txtChatMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lnkCopyAll = new System.Windows.Forms.LinkLabel();
            this.pnlInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMessages
            // 
            this.pnlMessages.AutoScroll = true;
            this.pnlMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessages.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlMessages.Name = "pnlMessages";
            this.pnlMessages.WrapContents = false;
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.txtChatMessage);
            this.pnlInput.Controls.Add(this.btnSend);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInput.Height = 28;
            this.pnlInput.Name = "pnlInput";
            // 
            // txtChatMessage
            // 
            this.txtChatMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtChatMessage.Name = "txtChatMessage";
            this.txtChatMessage.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSend.Name = "btnSend";
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lnkCopyAll
            // 
            this.lnkCopyAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.lnkCopyAll.Name = "lnkCopyAll";
            this.lnkCopyAll.Text = "Copy all";
            this.lnkCopyAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCopyAll_LinkClicked);
            // 
            // ChatControl
            // 
            this.Controls.Add(this.pnlMessages);
            this.Controls.Add(this.lnkCopyAll);
            this.Controls.Add(this.pnlInput);
            this.Name = "ChatControl";
            this.Size = new System.Drawing.Size(368, 278);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
