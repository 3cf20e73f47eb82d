using System;
using System.Drawing;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.Controls;
using AlveNix.Mellalio.Tray.Protocols;
using AlveNix.Mellalio.Tray.ViewModels;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// Base of the remote takeover pads: a toolbar, the session's client control, and a panel
    /// over the session while it is not logged on.
    /// </summary>
    internal class RtoContent : BaseContent
    {
        private BaseProtocol _protocol;
        protected Panel pnlToolbar;
        protected Panel pnlConnecting;
        private readonly FlowLayoutPanel pnlCommonToolbar;
        protected AEMImageCheckboxButton btnFullScreen;

        public RtoContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            btnFullScreen = new AEMImageCheckboxButton { Name = "btnFullScreen", Size = new Size(24, 24) };
            pnlCommonToolbar = new FlowLayoutPanel { Name = "pnlCommonToolbar", Dock = DockStyle.Left, Width = 30 };
            pnlCommonToolbar.Controls.Add(btnFullScreen);
            pnlToolbar = new Panel { Name = "pnlToolbar", Dock = DockStyle.Top, Height = 28, BackColor = Color.White };
            pnlToolbar.Controls.Add(pnlCommonToolbar);
            pnlConnecting = new Panel { Name = "pnlConnecting", Dock = DockStyle.Fill, BackColor = Color.Black, ForeColor = Color.White };
            Controls.Add(pnlConnecting);
            Controls.Add(pnlToolbar);
        }

        public BaseProtocol Protocol
        {
            get { return _protocol; }
        }

        public Control PanelToolbar
        {
            get { return pnlToolbar; }
        }

        public Control PanelCommonToolbar
        {
            get { return pnlCommonToolbar; }
        }

        /// <summary>
        /// Whether the session is up.
        /// </summary>
        public bool ProtocolReady
        {
            get { return _protocol != null && _protocol.IsConnected; }
        }

        /// <summary>
        /// Set when the user chose to log on without a user name and password.
        /// </summary>
        public bool LoggedInOK { protected get; set; }

        /// <summary>
        /// Whether the session connects as soon as it is shown.
        /// </summary>
        protected virtual bool AutoConnect
        {
            get { return true; }
        }

        /// <summary>
        /// Shows the pad with the session of the protocol.
        /// </summary>
        public virtual void Show(string text, BaseProtocol protocol)
        {
            Text = text + " - " + DeviceWorkPadVM.Device.HostName;
            SetProtocol(protocol);
            Show();
            if (AutoConnect)
                protocol.Connect();
        }

        public void ShowToolbar()
        {
            pnlToolbar.Height = 28;
        }

        public void HideToolbar()
        {
            if (!btnFullScreen.Checked)
                pnlToolbar.Height = 4;
        }

        /// <summary>
        /// Puts the protocol's client control in the pad, in place of the last one.
        /// </summary>
        protected void SetProtocol(BaseProtocol protocol)
        {
            if (_protocol != null)
            {
                _protocol.Connected -= protocol_Connected;
                _protocol.LoginComplete -= protocol_LoginComplete;
                _protocol.Disconnected -= protocol_Disconnected;
                Controls.Remove(_protocol.Control);
            }
            _protocol = protocol;
            if (protocol == null) return;
            protocol.Connected += protocol_Connected;
            protocol.LoginComplete += protocol_LoginComplete;
            protocol.Disconnected += protocol_Disconnected;
            protocol.Control.Dock = DockStyle.Fill;
            Controls.Add(protocol.Control);
            protocol.Control.SendToBack();
            pnlConnecting.BringToFront();
        }

        protected virtual void protocol_Connected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The session is shown in place of the panel over it.
        /// </summary>
        protected virtual void LoginComplete()
        {
            pnlConnecting.Visible = false;
        }

        protected virtual void LogonError()
        {
            pnlConnecting.Visible = true;
        }

        protected virtual void Disconnected(EventArgs e)
        {
        }

        private void protocol_LoginComplete(object sender, EventArgs e)
        {
            LoginComplete();
        }

        /// <summary>
        /// A session that ends brings the panel back over it.
        /// </summary>
        private void protocol_Disconnected(object sender, EventArgs e)
        {
            pnlConnecting.Visible = true;
            pnlConnecting.BringToFront();
            Disconnected(e);
        }
    }
}
