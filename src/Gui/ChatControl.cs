using System;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// A conversation with a device's user: one bubble per message, and a box to type the next.
    /// </summary>
    internal partial class ChatControl : UserControl
    {
        public ChatControl()
        {
            InitializeComponent();
        }

        public event EventHandler<ChatArgs> MessageSent;

        /// <summary>
        /// The bubbles shown, oldest first.
        /// </summary>
        public ChatBubble[] Bubbles
        {
            get { return pnlMessages.Controls.OfType<ChatBubble>().ToArray(); }
        }

        public void HideCopyAllLink()
        {
            lnkCopyAll.Visible = false;
        }

        public void ChatMessageReceived(ChatMessage chatMessage)
        {
            AddBubble(new ChatBubble(MessageRole.Received, chatMessage.UserName, chatMessage.Text, DateTime.Now.ToShortTimeString(), true));
        }

        public void MessageSentResponse(ChatMessageState state)
        {
            AddBubble(new ChatBubble(MessageRole.Sent, state.Message.UserName, state.Message.Text, state.Date.ToShortTimeString(), state.Delivered));
        }

        private void AddBubble(ChatBubble bubble)
        {
            bubble.Width = pnlMessages.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            pnlMessages.Controls.Add(bubble);
            pnlMessages.ScrollControlIntoView(bubble);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtChatMessage.Text.Trim().Length == 0) return;
            var state = new ChatMessageState { Message = new ChatMessage { Text = txtChatMessage.Text }, Mine = true };
            txtChatMessage.Clear();
            MessageSent?.Invoke(this, new ChatArgs(MessageMode.Chat, state));
        }

        private void lnkCopyAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Clipboard.SetText(string.Join(Environment.NewLine, Bubbles.Select(b => b.ToString())));
        }
    }
}
