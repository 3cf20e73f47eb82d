using System;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent.MappedDrives;
using AlveNix.Mellalio.Tray.Interfaces;

namespace AlveNix.Mellalio.Tray.Gui.MappedDrives
{
    /// <summary>
    /// Asks for a new mapped drive of one user: letter, share and the share's password. Windows
    /// names a mapped drive by its letter.
    /// </summary>
    internal partial class NewMappedDrive : Form, IUserActivityNotifier
    {
        private readonly string _username;

        public NewMappedDrive(string username)
        {
            InitializeComponent();
            _username = username;
            Text = "New mapped drive for " + username;
            cmbLetter.Items.AddRange(Enumerable.Range('D', 'Z' - 'D' + 1).Select(c => (object)((char)c + ":")).ToArray());
            cmbLetter.SelectedIndex = 0;
            foreach (Control control in Controls) control.KeyPress += (s, e) => UserActivityEvent?.Invoke(s, e);
        }

        public event EventHandler UserActivityEvent;

        public CreateNetworkDriveRequest Request
        {
            get
            {
                return new CreateNetworkDriveRequest
                {
                    Drive = new NetworkDrive { Username = _username, DriveLetter = (string)cmbLetter.SelectedItem, Name = (string)cmbLetter.SelectedItem, RemoteHost = txtPath.Text },
                    Password = txtPassword.Text
                };
            }
        }
    }
}
