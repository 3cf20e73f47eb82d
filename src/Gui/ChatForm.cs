using System.Windows.Forms;
using System.ComponentModel;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Http;

namespace AlveNix.Mellalio.Tray.Gui
{
    public class ChatForm : Form
    {
        private IContainer components = null;
        internal ChatControl chatControl;

        /// <summary>
        /// Runs after InitializeComponent, so the shared font, localized title and brand icon
        /// replace the designer values. Without a brand icon, the designer icon is kept.
        /// </summary>
        public ChatForm()
        {
            InitializeComponent();
            Font = Common.LookAndFeel.UIFont;
            Text = Properties.Resources.chatform_title;
            Icon = GuiImpl.Instance.Shell.Policy.Brand.PrimaryIcon ?? this.Icon;
        }
        public void ChatMessageReceived(string deviceSession, ChatMessage chatMessage)
        {
            chatControl.ChatMessageReceived(chatMessage);
        }
        public string RemoteSessionId { get; set; }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatForm));
            this.chatControl = new ChatControl();
            this.SuspendLayout();
            // 
            // chatControl
            // 
            this.chatControl.HideCopyAllLink();
            this.chatControl.BackColor = System.Drawing.SystemColors.Window;
            this.chatControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chatControl.Location = new System.Drawing.Point(0, 0);
            this.chatControl.Margin = new System.Windows.Forms.Padding(0);
            this.chatControl.Name = "chatControl";
            this.chatControl.Size = new System.Drawing.Size(368, 278);
            this.chatControl.TabIndex = 0;
            // 
            // ChatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(368, 278);
            this.Controls.Add(this.chatControl);
            this.Icon = global::AlveNix.Mellalio.Tray.Properties.Resources.guiapp;
            this.Name = "ChatForm";
            this.Text = "Chat";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
