using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls
{
    /// <summary>
    /// The rich text box of the chat bubbles.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
    }
}
