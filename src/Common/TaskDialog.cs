using System.Drawing;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Common
{
    /// <summary>
    /// A message with a main instruction, details, a footer and an optional help link, answered
    /// with one of the buttons the caller asks for.
    /// </summary>
    public static class TaskDialog
    {
        public static DialogResult Show(string mainInstruction, string content, string footer, TaskDialogButton buttons, Image icon)
        {
            return Show(null, mainInstruction, content, footer, buttons, icon, null, null);
        }

        public static DialogResult Show(IWin32Window owner, string mainInstruction, string content, string footer, TaskDialogButton buttons, Image icon, string linkText, string linkUrl)
        {
            using (var form = new Form { Name = "TaskDialog", Text = Application.ProductName, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(420, 170) })
            {
                var text = new Label { Name = "lblText", Dock = DockStyle.Fill, Padding = new Padding(52, 8, 8, 8), Text = mainInstruction + "\n\n" + content + "\n\n" + footer, Image = icon, ImageAlign = ContentAlignment.TopLeft };
                var buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                foreach (var result in Results(buttons))
                {
                    var button = new Button { Text = result == DialogResult.Ignore ? "Rename" : result.ToString(), DialogResult = result };
                    buttonsPanel.Controls.Add(button);
                }
                if (!string.IsNullOrEmpty(linkText))
                {
                    var link = new LinkLabel { Text = linkText, AutoSize = true, Margin = new Padding(8) };
                    link.LinkClicked += (s, e) => System.Diagnostics.Process.Start(linkUrl);
                    buttonsPanel.Controls.Add(link);
                }
                form.Controls.Add(text);
                form.Controls.Add(buttonsPanel);
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }

        private static DialogResult[] Results(TaskDialogButton buttons)
        {
            switch (buttons)
            {
                case TaskDialogButton.Cancel: return new[] { DialogResult.Cancel };
                case TaskDialogButton.YesNo: return new[] { DialogResult.No, DialogResult.Yes };
                case TaskDialogButton.YesNoCancel: return new[] { DialogResult.Cancel, DialogResult.No, DialogResult.Yes };
                case TaskDialogButton.YesCancel: return new[] { DialogResult.Cancel, DialogResult.Yes };
                case TaskDialogButton.YesNoRename: return new[] { DialogResult.Ignore, DialogResult.No, DialogResult.Yes };
                case TaskDialogButton.ContinueCancell: return new[] { DialogResult.Cancel, DialogResult.OK };
                default: return new[] { DialogResult.OK };
            }
        }
    }
}
