using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.Gui;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class ChatTests
    {
        public ChatTests()
        {
            Ui.Start();
        }

        private static ChatForm[] ChatForms()
        {
            return Ui.Run(() => Application.OpenForms.OfType<ChatForm>().Where(f => f.Visible).ToArray());
        }

        private static void Send(ChatForm form, string text)
        {
            Ui.Run(() =>
            {
                form.chatControl.txtChatMessage.Text = text;
                Ui.Find<Button>(form, "btnSend").PerformClick();
            });
        }

        /// <summary>
        /// The line of the bubble's text box that shows the last character.
        /// </summary>
        private static int LineOfLastWord(ChatBubble bubble)
        {
            return Ui.Run(() =>
            {
                var text = bubble.Controls.OfType<RichTextBox>().Single();
                return text.GetLineFromCharIndex(text.TextLength - 1);
            });
        }

        [Fact]
        public void AMessageOpensAChatWindowAndTheReplyIsDelivered()
        {
            Ui.Server.Execute("chat 2 hello");
            Ui.WaitFor(() => ChatForms().Length == 1);
            var form = ChatForms().Single();
            Assert.Equal("Chat with user@ACCOUNTS-PC", Ui.Run(() => form.Text));
            Assert.Equal("hello", Ui.Run(() => form.chatControl.Bubbles.Single().ChatText));

            Send(form, "how can I help?");
            Ui.WaitFor(() => form.chatControl.Bubbles.Length == 2);
            var reply = Ui.Run(() => form.chatControl.Bubbles[1]);
            Assert.Equal(MessageRole.Sent, Ui.Run(() => reply.ChatRole));
            Assert.True(Ui.Run(() => reply.Delivered));
            Assert.Equal("session-2", Ui.Server.CsLinkManage.Sent.Single().Key);
            Assert.Equal("how can I help?", Ui.Server.CsLinkManage.Sent.Single().Value.Text);
        }

        [Fact]
        public void AOneLineMessageShowsWholeOnOneLine()
        {
            Ui.Server.Execute("chat 2 please restart your pc");
            Ui.WaitFor(() => ChatForms().Length == 1);
            Assert.Equal(0, LineOfLastWord(ChatForms().Single().chatControl.Bubbles.Single()));
        }

        [Fact]
        public void MessagesOfOneSessionShareAWindowAndAnotherSessionGetsItsOwn()
        {
            Ui.Server.Execute("chat 2 first");
            Ui.Server.Execute("chat 2 second");
            Ui.Server.Execute("chat 4 other");
            Ui.WaitFor(() => ChatForms().Length == 2);
            Assert.Equal(new[] { 2, 1 }, Ui.Run(() => ChatForms().OrderBy(f => f.RemoteSessionId).Select(f => f.chatControl.Bubbles.Length).ToArray()));
        }

        [Fact]
        public void AReplySentWhileOfflineShowsAsNotDelivered()
        {
            Ui.Server.Execute("chat 2 hello");
            Ui.WaitFor(() => ChatForms().Length == 1);
            Ui.Server.Execute("offline");
            var form = ChatForms().Single();
            Send(form, "are you there now");
            Ui.WaitFor(() => form.chatControl.Bubbles.Length == 2);
            Assert.False(Ui.Run(() => form.chatControl.Bubbles[1].Delivered));
            Assert.Equal(0, LineOfLastWord(form.chatControl.Bubbles[1]));
            Assert.Empty(Ui.Server.CsLinkManage.Sent);
        }
    }
}
