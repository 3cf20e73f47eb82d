/*
 * Adds VNC-specific controls to the shared remote-session content: view-only and remote-input
 * toggles, a monitor switch, a colour-depth menu, a quality slider and a mirror driver status
 * button. The constructor moves the designer-built VNC toolbar into the base class's toolbar
 * panel, to the right of the common tools. Most handlers cast Protocol to VncProtocol and push a
 * setting into it. Quality works differently: the slider updates its tooltip and menu check mark
 * at once, but the timer writes Protocol.Quality only every 5 seconds, and only while the protocol
 * is ready. VNCResult creates and shows the protocol, and SessionInformation caches the session
 * data that the mirror driver dialog reads later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Common;
using AlveNix.Mellalio.Tray.Controls;
using AlveNix.Mellalio.Tray.Protocols;
using AlveNix.Mellalio.Tray.Util;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;
using System.Security.Principal;


namespace AlveNix.Mellalio.Tray.Gui
{
    partial class VncContent : RtoContent, IVNCPadView
    {
        /// <summary>
        /// Set only in SessionInformation, which is also what first makes btnMirrorDriver visible,
        /// so a click through the UI always finds a stored session.
        /// </summary>
        private VncSession _vncSession;

        /// <summary>
        /// Event to notify other components that the rto session's Mirror Driver status has changed.
        /// </summary>
        public event EventHandler MirrorDriverStatus;

        public VncContent(DeviceWorkPadVM deviceWorkPad, DockPanel dockPanel)
            : base(deviceWorkPad, dockPanel)
        {
            // Must run first, because every following line uses controls created by the designer
            // code.
            InitializeComponent();

            // localization
            chkRemoteInput.Text = Properties.Resources.vnccontent_chk_remoteinput ?? chkRemoteInput.Text;
            // Each localized text falls back to the designer text when the resource returns null.
            chkViewOnly.Text = Properties.Resources.vnccontent_chk_viewonly ?? chkViewOnly.Text;
            btnMonitorSwitch.Text = Properties.Resources.vnccontent_btn_monitors ?? btnMonitorSwitch.Text;
            btnColors.Text = Properties.Resources.vnccontent_btn_colors ?? btnColors.Text;
            btnRefreshScreen.Text = Properties.Resources.vnccontent_btn_refreshscreen ?? btnRefreshScreen.Text;
            eightToolStripMenuItem.Text = Properties.Resources.vnccontent_menu_8colors ?? eightToolStripMenuItem.Text;
            sixtyFourStripMenuItem.Text = Properties.Resources.vnccontent_menu_64colors ?? sixtyFourStripMenuItem.Text;
            twoFiftySixToolStripMenuItem.Text = Properties.Resources.vnccontent_menu_256colors ?? twoFiftySixToolStripMenuItem.Text;
            fullColorToolStripMenuItem.Text = Properties.Resources.vnccontent_menu_fullcolor ?? fullColorToolStripMenuItem.Text;
            lblConnecting.Text = Properties.Resources.vnccontent_lbl_connecting ?? lblConnecting.Text;

            this.Icon = Icon.FromHandle(Properties.Resources.vnc.GetHicon());

            // Main toolbar out, vnc tools in
            pnlVncToolbar.Parent = PanelToolbar;
            // Left is set once from the common toolbar's current width; a later change to that
            // width does not move this panel.
            pnlVncToolbar.Left = PanelCommonToolbar.Width;
            pnlVncToolbar.Top = 0;

            // The designer sets Value = 1 before it attaches ValueChanged, so no event fires for
            // the initial value. This call applies it by hand: value 1 sets the medium tooltip and
            // checks "256 Colors".
            trackBarQuality_ValueChanged(this, EventArgs.Empty);

            // Remote input is disabled for MacOSX devices, but the box keeps the checked state set
            // by the designer.
            chkRemoteInput.Enabled = deviceWorkPad.Device.Device.OsType != deviceOsType.MacOSX;

            Color cmStripBkColor = AEMUIHelper.LightGreyMenuBackgroundColor;
            cmStrip.BackColor = cmStripBkColor;
            cmStrip.Renderer = new AEMUIHelper.AEMRenderer();

            Color cmFontColor = AEMUIHelper.DarkGreyMenuItemsTextColor;
            AEMUIHelper.SetOptionsOnToolStripMenuItems(eightToolStripMenuItem, Color.White, cmFontColor);
            AEMUIHelper.SetOptionsOnToolStripMenuItems(sixtyFourStripMenuItem, Color.White, cmFontColor);
            AEMUIHelper.SetOptionsOnToolStripMenuItems(twoFiftySixToolStripMenuItem, Color.White, cmFontColor);
            AEMUIHelper.SetOptionsOnToolStripMenuItems(fullColorToolStripMenuItem, Color.White, cmFontColor);

            toolTip.SetToolTip(btnMonitorSwitch, Properties.Resources.vnccontent_btn_monitors ?? btnMonitorSwitch.Text);
            toolTip.SetToolTip(btnColors, Properties.Resources.vnccontent_btn_colors ?? btnColors.Text);
            toolTip.SetToolTip(btnRefreshScreen, Properties.Resources.vnccontent_btn_refreshscreen ?? btnRefreshScreen.Text);

            // These handlers run in addition to the designer-attached ones, so each toolbar
            // interaction also reports activity through OnUserActivity.
            btnColors.Click += new EventHandler(OnUserActivity);
            btnMirrorDriver.Click += new EventHandler(OnUserActivity);
            btnMonitorSwitch.Click += new EventHandler(OnUserActivity);
            btnRefreshScreen.Click += new EventHandler(OnUserActivity);
            pnlVncToolbar.MouseEnter += new EventHandler(OnUserActivity);
            chkRemoteInput.CheckStateChanged += new EventHandler(OnUserActivity);
            chkViewOnly.CheckStateChanged += new EventHandler(OnUserActivity);
        }

        /// <summary>
        /// Leaves exactly one item checked when given one of the four items; null or any other item
        /// clears all four check marks.
        /// </summary>
        void CheckColor(ToolStripMenuItem selected)
        {
            eightToolStripMenuItem.Checked = (selected == eightToolStripMenuItem);
            sixtyFourStripMenuItem.Checked = (selected == sixtyFourStripMenuItem);
            twoFiftySixToolStripMenuItem.Checked = (selected == twoFiftySixToolStripMenuItem);
            fullColorToolStripMenuItem.Checked = (selected == fullColorToolStripMenuItem);
        }

        /// <summary>
        /// Maps slider positions 0, 1 and 2 to Poor, Medium and Great. The slider's maximum is 2,
        /// so with the default minimum of 0 the default branch is not reached. Only the timer calls
        /// this, so a slider move reaches the protocol on the next tick, up to 5 seconds later.
        /// </summary>
        void UpdateQuality()
        {
            switch (trackBarQuality.Value)
            {
                case 0:
                    Protocol.Quality = Quality.Poor;
                    break;

                case 1:
                    Protocol.Quality = Quality.Medium;
                    break;

                case 2:
                    Protocol.Quality = Quality.Great;
                    break;

                default:
                    break;
            }
        }

        #region EventHandlers

        private void btnRefreshScreen_Click(object sender, EventArgs e)
        {
            var protocol = Protocol as VncProtocol;

            protocol.RefreshScreen();
            // Raised after the refresh so that listeners can re-read the mirror driver state.
            UpdateMirrorDriverStatus();
        }

        private void pnlVncToolbar_MouseEnter(object sender, EventArgs e)
        {
            ShowToolbar();
        }

        private void pnlVncToolbar_MouseLeave(object sender, EventArgs e)
        {
            HideToolbar();
        }

        #endregion EventHandlers

        #region Protocol extension

        protected override void protocol_Connected(object sender, EventArgs e)
        {
            // The base handling runs first; only then does the VNC toolbar read
            // connection-specific data from the protocol.
            base.protocol_Connected(sender, e);

            // mirror driver status
            UpdateMirrorDriverStatus();

            // multi monitor enabled checkbox
            btnMonitorSwitch.Enabled = (Protocol as VncProtocol).MultiMonitorSupport;            
        }

        private void UpdateMirrorDriverStatus()
        {
            // Copying the handler to a local keeps it from becoming null if the last subscriber
            // detaches between the check and the call.
            var handler = MirrorDriverStatus;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public void SessionInformation(VncSession session)
        {
            // Session data can arrive after the window is closed; touching disposed controls would
            // throw.
            if (this.IsDisposed)
                return;

            string installed;
            // Not installed gives "Not installed"; installed and active gives "Active"; installed,
            // inactive and verified gives "Not Active"; inactive and not verified gives "Unknown".
            if (!session.MirrorDriverInstalled)
            {
                installed = "Not installed";
            }
            else
            {
                installed = session.MirrorDriverActive ? "Active" : "Not Active";
                if (!session.MirrorDriverActiveVerified && !session.MirrorDriverActive)
                    installed = "Unknown";
            }
                        
            // This label uses fixed English text, while the dialog behind the button uses resource
            // strings.
            btnMirrorDriver.Text = "Mirror Driver: " + installed;

            btnMirrorDriver.Visible = true;

            // Cache session for dialog later
            _vncSession = session;
        }

        #endregion Protocol extension

        #region btnColors events

        private void btnColors_Click(object sender, EventArgs e)
        {
            // A y offset equal to the button height (25) opens the menu just below the button.
            cmStrip.Show(btnColors, 0, btnColors.Height);
        }

        #endregion btnColors events

        #region btnMirrorDriver Click

        private void btnMirrorDriver_Click(object sender, EventArgs e)
        {
            string installed;
            string message;
            string companyUrl;

            // Follows the same status rules as SessionInformation, but picks localized title and
            // message texts. The support link falls back to a built-in address when the brand text
            // is null.
            if (!_vncSession.MirrorDriverInstalled)
            {
                installed = Properties.Resources.vnccontent_mdstatus_notinstalled;
                message = Properties.Resources.vnccontent_mdstatus_notinstalled_info;
                companyUrl = GuiImpl.Instance.Shell.Policy.Brand.CompanySupportUrlText ??
                    "http://community.example/topics/how_do_you_install_vnc_mirror_drivers";
            }
            else
            {
                installed = _vncSession.MirrorDriverActive ? Properties.Resources.vnccontent_mdstatus_active : Properties.Resources.vnccontent_mdstatus_notactive;
                companyUrl = GuiImpl.Instance.Shell.Policy.Brand.CompanySupportUrlText ??
                    "http://community.example/searches?query=mirror+driver&x=0&y=0&style=topics";

                if (_vncSession.MirrorDriverActive)
                    message = Properties.Resources.vnccontent_mdstatus_active_info;
                else
                    message = Properties.Resources.vnccontent_mdstatus_notactive_info;

                // Overrides both strings chosen above when an inactive state was never verified.
                if (!_vncSession.MirrorDriverActiveVerified && !_vncSession.MirrorDriverActive)
                {
                    installed = Properties.Resources.vnccontent_mdstatus_unknown;
                    message = Properties.Resources.vnccontent_mdstatus_unknown_info;
                }
            }

            // Because ?? binds more loosely than +, the fallback for a null brand name is a space
            // followed by product_name.
            TaskDialog.Show(this, Properties.Resources.vnccontent_mirror_driver + installed,
                message,
                string.Format(Properties.Resources.mess_see_community,
                    GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? " " + Properties.Resources.product_name),
                TaskDialogButton.OK, Properties.Resources.info_ico_large,
                string.Format(Properties.Resources.mess_community,
                    GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? " " + Properties.Resources.product_name),
                companyUrl);
        }

        #endregion btnMirrorDriver Click

        #region chkViewOnly (CheckedChanged)

        /// <summary>
        /// Setting Checked in code (as VNCResult does) also runs this handler, but only when the
        /// value actually changes.
        /// </summary>
        private void chkViewOnly_CheckedChanged(object sender, EventArgs e)
        {
            (Protocol as VncProtocol).ViewOnly = chkViewOnly.Checked;
        }

        #endregion chkViewOnly (CheckedChange)

        #region chkRemoteInput

        private void chkRemoteInput_CheckedChanged(object sender, EventArgs e)
        {
            (Protocol as VncProtocol).RemoteInputEnabled = chkRemoteInput.Checked;
        }

        #endregion chkRemoteInput

        #region colorToolStripMenuItem Click

        /// <summary>
        /// The if tests are independent and a sender matches at most one of them. After the
        /// protocol is updated, CheckColor moves the check mark to the clicked item.
        /// </summary>
        private void colorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == eightToolStripMenuItem)
                (Protocol as VncProtocol).ColorDepth = ViewerX.ColorDepth.COLOR_8;

            if (sender == sixtyFourStripMenuItem)
                (Protocol as VncProtocol).ColorDepth = ViewerX.ColorDepth.COLOR_64;

            if (sender == twoFiftySixToolStripMenuItem)
                (Protocol as VncProtocol).ColorDepth = ViewerX.ColorDepth.COLOR_256;

            if (sender == fullColorToolStripMenuItem)
                (Protocol as VncProtocol).ColorDepth = ViewerX.ColorDepth.COLOR_FULL;

            // trackBarQuality_ValueChanged also moves these check marks, but it does not set
            // ColorDepth itself.
            CheckColor(sender as ToolStripMenuItem);
        }

        #endregion colorToolStripMenuItem Click

        #region btnMonitorSwitch Click

        void btnMonitorSwitch_Click(object sender, EventArgs e)
        {
            (Protocol as VncProtocol).SwitchMonitor();
        }

        #endregion btnMonitorSwitch Click

        #region timerQuality Tick

        void timerQuality_Tick(object sender, EventArgs e)
        {
            // Ticks keep arriving whether or not a session exists. This guard skips disposed
            // windows and protocols that are not yet ready.
            if (!IsDisposed && ProtocolReady)
                UpdateQuality();
        }

        #endregion timerQuality_Tick

        #region trackBarQuality (ValueChanged Event)

        /// <summary>
        /// Updates only the tooltip and the colour menu check: 0 checks 64 Colors, 1 checks 256
        /// Colors and 2 checks Full Color. Protocol.Quality waits for the timer.
        /// </summary>
        private void trackBarQuality_ValueChanged(object sender, EventArgs e)
        {
            switch (trackBarQuality.Value)
            {
                case 0:
                    // Poor
                    toolTip.SetToolTip(trackBarQuality, Properties.Resources.vnccontent_quality_poor);
                    CheckColor(sixtyFourStripMenuItem);
                    break;

                case 1:
                    // Medium
                    toolTip.SetToolTip(trackBarQuality, Properties.Resources.vnccontent_quality_medium);
                    CheckColor(twoFiftySixToolStripMenuItem);
                    break;

                case 2:
                    // Great
                    toolTip.SetToolTip(trackBarQuality, Properties.Resources.vnccontent_quality_good);
                    CheckColor(fullColorToolStripMenuItem);
                    break;

                default:
                    break;
            }
        }

        #endregion trackBarQuality (ValueChanged Event)

        #region IVNCPadView

        /// <summary>
        /// An error before any session leaves the toolbar nothing to work on, so it is disabled.
        /// </summary>
        public override void Error(string message)
        {
            base.Error(message);
            // The toolbar stays usable only if a Protocol already exists when the error arrives.
            pnlVncToolbar.Enabled = Protocol != null;
        }

        public void VNCResult(ChangeRelayResponse response, bool viewOnly)
        {
            // The relay response's listen port is given to the factory to build a VNC protocol for
            // this session.
            var vncProtocol = ProtocolFactory.Instance(Mellalio.Core.Communications.CommsTypeEnum.VNC, response.ListenPort);

            Show(Properties.Resources.rtocontent_title, vncProtocol);

            // Applied after Show. Because the box starts unchecked, a viewOnly of false raises no
            // CheckedChanged event.
            chkViewOnly.Checked = viewOnly;
        }

        #endregion IVNCPadView
    }
}
