using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// A command shell on a device: Enter sends the line, Tab completes the last word from the
    /// names in the shell's folder.
    /// </summary>
    internal partial class CmdShellContent : BaseContent, ICmdShellPadView
    {
        public CmdShellContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = "Command shell - " + deviceWorkPadVM.Device.HostName;
            Description = Text;
        }

        public event EventHandler<CmdShellArgs> NewCmd;
        public event EventHandler<CmdShellArgs> AutoComplete;

        public string Output
        {
            get { return txtOutput.Text; }
        }

        /// <summary>
        /// The command is on its way: the line is cleared for the next one, and an earlier error
        /// goes.
        /// </summary>
        public void CmdShellOK()
        {
            txtCommand.Clear();
            txtCommand.Enabled = true;
            Error(null);
        }

        public void UpdateShellText(CmdShellData cmdShellData)
        {
            txtOutput.AppendText(cmdShellData.Text.Replace("\n", Environment.NewLine));
        }

        /// <summary>
        /// One option completes the last word; several are listed.
        /// </summary>
        public void UpdateAutoComplete(IEnumerable<string> options)
        {
            var list = options.ToList();
            if (list.Count == 1)
            {
                var words = txtCommand.Text.Split(' ');
                words[words.Length - 1] = list[0];
                txtCommand.Text = string.Join(" ", words);
                txtCommand.SelectionStart = txtCommand.Text.Length;
            }
            else if (list.Count > 1)
            {
                txtOutput.AppendText(string.Join("  ", list) + Environment.NewLine);
            }
        }

        /// <summary>
        /// A command that failed leaves its line to be sent again.
        /// </summary>
        public override void Error(string message)
        {
            base.Error(message);
            txtCommand.Enabled = true;
        }

        public void Send(string command)
        {
            txtCommand.Enabled = false;
            NewCmd?.Invoke(this, new CmdShellArgs(command, false));
        }

        public void Complete()
        {
            AutoComplete?.Invoke(this, new CmdShellArgs(txtCommand.Text.Split(' ').Last(), true));
        }

        private void txtCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtCommand.Text.Trim().Length > 0)
            {
                Send(txtCommand.Text);
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Tab)
            {
                Complete();
                e.SuppressKeyPress = true;
            }
        }
    }
}
