using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.Interfaces;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// Asks for hosts to deploy the agent to, one a line.
    /// </summary>
    internal partial class DeployManualAddForm : Form, IUserActivityNotifier
    {
        public DeployManualAddForm()
        {
            InitializeComponent();
            txtHosts.KeyPress += (s, e) => UserActivityEvent?.Invoke(s, e);
        }

        public event EventHandler UserActivityEvent;

        public IEnumerable<string> Hosts
        {
            get { return txtHosts.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToList(); }
        }
    }
}
