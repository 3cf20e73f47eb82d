/*
 * Shows an RDP logon pad for one device: a centred panel with a user combo box, a password box,
 * remember-password and NLA check boxes, a logon button and a status label. Pressing logon checks
 * the inputs, disables the panel and raises StartRDP. RDPResult then replaces the protocol object,
 * configures it from the relay response and the settings, and logs on with the typed credentials.
 * Saved users and encrypted passwords come from the per-device credential store, and the NLA
 * choice is kept per device key in application settings. LoginComplete saves or reselects
 * credentials once per session, and Disconnected shows the reason, re-enables the panel and
 * re-arms that once-only step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Communications;
using AlveNix.Mellalio.Core.Util;
using AlveNix.Mellalio.Tray.Controls;
using Resources = AlveNix.Mellalio.Tray.Properties.Resources;
using Settings = AlveNix.Mellalio.Tray.Properties.Settings;
using AlveNix.Mellalio.Tray.Authentication;
using AlveNix.Mellalio.Tray.Common;
using AlveNix.Mellalio.Tray.CredentialsStorage;
using AlveNix.Mellalio.Tray.Protocols;
using AlveNix.Mellalio.Tray.Views;
using System.Drawing;
using AlveNix.Mellalio.Tray.Core;
using Color = System.Drawing.Color;
using Icon = System.Drawing.Icon;


namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// Implements IRDPPadView: StartRDP is the outgoing request and RDPResult takes the answer.
    /// Protocol, SetProtocol, DeviceWorkPadVM and the logon and disconnect hooks come from
    /// RtoContent.
    /// </summary>
    internal class RdpContent : RtoContent, IRDPPadView
    {
        #region Constructor

        /// <summary>
        /// Skips InitializeComponent, so every control field stays null; members that touch
        /// controls cannot be used on an instance built this way.
        /// </summary>
        public RdpContent()
            : base(null, null)
        {
        }

        public RdpContent(ViewModels.DeviceWorkPadVM deviceWorkPadVm, WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel)
            : base(deviceWorkPadVm, dockPanel)
        {
            // Must run first, because every following line sets properties on controls created
            // here and relies on the handlers it attaches.
            InitializeComponent();
            lblUser.Text = Resources.rdp_content_username;
            chkRememberRDP.Text = Resources.rdp_content_remember_login;
            // For example, a resource text of "Login" becomes "LOGIN >".
            btnLogon.Text = Resources.rdp_content_btnlogin.ToUpper() + " >";
            textBoxPassword.WatermarkText = Resources.rdp_content_password;
            textBoxPassword.IsWatermarkBold = true;
            comboBoxLogonUser.WatermarkText = Resources.rdp_content_username;
            Icon = Icon.FromHandle(Resources.rdp.GetHicon());
            chkUseNLA.Text = Resources.rdp_content_use_nla;
            // NLA is offered only when the OS major version is above 5; Show later narrows Enabled
            // further by the protocol's CanEnableNLA.
            chkUseNLA.Enabled = Environment.OSVersion.Version.Major > 5;
            chkUseNLA.Visible = Environment.OSVersion.Version.Major > 5;


            if (DeviceWorkPadVM.Device.Device.DeviceKey == 0)
            {
                //Dealing with a 'special' device, don't display RDP logon prompt.
                mainPanel.Visible = false;
            }
            else
            {
                // Setting chkRememberRDP.Checked inside this call can raise
                // chkRememberRDP_CheckedChanged, because InitializeComponent has already attached
                // it; the handler then writes the same value back to the store.
                UpdateUserListAndRememberCheck();

                // The setting holds the device keys whose NLA box was ticked. Setting Checked here
                // can raise chkUseNLA_CheckedChanged, which writes the list back and saves the
                // settings.
                if (Settings.Default.RdpDeviceNLAChecked != null)
                    chkUseNLA.Checked = Settings.Default.RdpDeviceNLAChecked.Contains(DeviceWorkPadVM.Device.Device.DeviceKey);
            }

            //in case we dont prompt for content
            var bindingConnected = new Binding("Enabled", deviceWorkPadVm?.Device, "Connected", true);
            // A null from either side shows as false, so the logon button stays disabled while
            // Connected is unknown.
            bindingConnected.DataSourceNullValue = false;
            bindingConnected.NullValue = false;
            // Never stops the button from writing its Enabled state back into the device object.
            bindingConnected.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            btnLogon.DataBindings.Add(bindingConnected);
            // As on the summary: Mono's binding follows no PropertyChanged, so Enabled is set again
            // on each change of the device.
            PropertyChangedEventHandler followConnected = (s, e) => btnLogon.Enabled = deviceWorkPadVm.Device.Connected;
            deviceWorkPadVm.Device.PropertyChanged += followConnected;
            // Detaching on dispose keeps the device's event from reaching a disposed button.
            Disposed += (s, e) => deviceWorkPadVm.Device.PropertyChanged -= followConnected;

            

            #region Apply the styles
            // The logon panel lives inside the inherited pnlConnecting, not directly on this form.
            pnlConnecting.Controls.Add(mainPanel);

            // Starts as "not edited"; textBoxPassword_TextChanged sets the flag and the
            // EncryptedPassword setter clears it.
            PasswordChangedFromEncrypted = false;
            tableLayoutPanel2.BackColor = Color.Black;
            mainPanel.BackColor = Color.Transparent;
            mainPanel.CellPaint += mainPanel_CellPaint;
            comboBoxLogonUser.FlatStyle = FlatStyle.Flat;


            #endregion

            //Force center the panel when the form resize
            Resize += RdpContent_Resize;

            //Enable the Update button when the user click any element
            chkUseNLA.CheckedChanged += OnUserActivity;
            chkRememberRDP.CheckedChanged += OnUserActivity;
            btnLogon.Click += OnUserActivity;
            comboBoxLogonUser.SelectedIndexChanged += OnUserActivity;
        }
        #endregion

        private void RdpContent_Resize(object sender, EventArgs e)
        {
            // Centres by this form's outer Size with integer division; for example, width 767 and
            // panel width 320 give x = 223, and height 579 and panel height 270 give y = 154.
            mainPanel.Location = new Point((base.Size.Width - mainPanel.Width) / 2, (base.Size.Height - mainPanel.Height) / 2);
        }

        /// <summary>
        /// mainPanel has 3 columns and 6 rows. Only the middle column is painted: rows 0 and 5 get
        /// a transparent brush and rows 1 to 4 black, giving a black strip behind the inputs while
        /// the percent-sized outer cells stay unpainted.
        /// </summary>
        private void mainPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Brush paintbrush = Brushes.Black;

            if (e.Row == 0 || e.Row == mainPanel.RowCount - 1)
            {
                paintbrush = Brushes.Transparent;
            }

            if (e.Column > 0 && e.Column < mainPanel.ColumnCount - 1)
            {
                e.Graphics.FillRectangle(paintbrush, e.CellBounds);
            }
        }

        public override void Show()
        {
            base.Show();
            // With no protocol yet, this calls the overload below with a new RDP protocol, which
            // also gives focus to the logon button.
            if (Protocol == null)
                Show(Resources.rtocontent_title, ProtocolFactory.Instance(CommsTypeEnum.Rdp, 0));

            if (Protocol != null)
            {
                // Enabling NLA needs both the protocol's CanEnableNLA and an OS major version
                // above 5.
                chkUseNLA.Enabled = ((RdpProtocol)Protocol).CanEnableNLA && Environment.OSVersion.Version.Major > 5;
            }
        }

        //Update protocol login combobox with saved logons for device and
        //set the remember password checkbox
        private void UpdateUserListAndRememberCheck()
        {
            var credentialStore = RdpProtocol.TheCredentialStore.GetStoreForDevice(DeviceWorkPadVM.Device.Device.DeviceKey);
            chkRememberRDP.Checked = credentialStore.StorePasswords;
            // Clearing before AddRange keeps repeated refreshes from adding users twice; the combo
            // box is Sorted, so users show alphabetically.
            comboBoxLogonUser.Items.Clear();
            comboBoxLogonUser.Items.AddRange(credentialStore.Users.ToArray());
            if (!string.IsNullOrEmpty(credentialStore.LastSelectedUser))
                comboBoxLogonUser.Text = credentialStore.LastSelectedUser;
        }

        public override void Show(string text, BaseProtocol protocol)
        {
            base.Show(text, protocol);
            btnLogon.Select(); //To that, if enter is pressed, it will "press" btnLogIn
        }

        #region Protocol setup
        /// <summary>
        /// Attached to SelectedIndexChanged. Loads the picked user's stored encrypted password
        /// through the EncryptedPassword setter, which decrypts it into the box and clears
        /// PasswordChangedFromEncrypted, so a remembered password is not saved again unless it is
        /// edited.
        /// </summary>
        private void comboBoxLogonUser_SelectedValueChanged(object sender, EventArgs e)
        {
            var credentialStore = RdpProtocol.TheCredentialStore;
            var username = comboBoxLogonUser.Text;
            var deviceKey = DeviceWorkPadVM.Device.Device.DeviceKey;
            var cachedEncryptedPassword = RdpProtocol.TheCredentialStore.GetStoreForDevice(deviceKey).CredentialForUser(username).EncPassword;
            EncryptedPassword = cachedEncryptedPassword;
        }

        private ChangeRelayResponse SetupConnection()
        {
            ChangeRelayResponse response;
            try
            {
                response = GuiImpl.Instance.Shell.RelayManage.AddListeningRelayLink(CommsTypeEnum.Rdp,
                                                                                    DeviceWorkPadVM.Device.Device.Id,
                                                                                    3389, "127.0.0.1", "");
            }
            catch (Exception ex)
            {
                // Any exception becomes a failed response that carries the exception's message, so
                // the caller gets Successful false instead of an exception.
                return new ChangeRelayResponse(ex.Message, 0, false, string.Empty, false);
            }
            return response;
        }
        #endregion

        #region Logging on

        /// <summary>
        /// Three cases: both fields empty goes ahead with LoggedInOK set; exactly one empty shows a
        /// dialog and stops; both filled goes ahead.
        /// </summary>
        private void buttonLogon_Click(object sender, EventArgs e)
        {
            //Allow login with no credentials, even if the server says it won't be able to give control
            //Happens if 'prompt for password' is specified in group policy on server
            if (string.IsNullOrEmpty(comboBoxLogonUser.Text) && string.IsNullOrEmpty(textBoxPassword.Text))
            {
                LoggedInOK = true;                
            }
            else
            {
                if (string.IsNullOrEmpty(comboBoxLogonUser.Text) || string.IsNullOrEmpty(textBoxPassword.Text))
                {
                    // Brand texts fall back to the resource product name and community URL when
                    // the policy gives null.
                    TaskDialog.Show(this, Resources.mess_enteruserandpass, string.Empty,
                                            string.Format(Resources.mess_see_community, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? Resources.product_name),
                                            TaskDialogButton.OK, Resources.info_ico_large, string.Format(Resources.mess_community, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? Resources.product_name),
                                            GuiImpl.Instance.Shell.Policy.Brand.CompanySupportUrlText ?? Resources.mess_community_url);
                    return;
                }
            }

            // Disabling the panel blocks a second logon until RDPResult fails or Disconnected
            // re-enables it.
            mainPanel.Enabled = false;
            StartRDP?.Invoke(this, EventArgs.Empty);
        }

        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, including the one made by the EncryptedPassword setter,
            // which resets the flag afterwards.
            PasswordChangedFromEncrypted = true;
        }

        /// <summary>
        /// Does nothing for device key 0. Otherwise it stores the password, encrypted again from
        /// the box, under the current user name in the device's store file.
        /// </summary>
        protected void SaveCredentials()
        {
            var deviceKey = DeviceWorkPadVM.Device.Device.DeviceKey;
            if (deviceKey != 0)
            {
                var credentialStore = RdpProtocol.TheCredentialStore;
                var username = comboBoxLogonUser.Text;
                var credential = new RDPCredential(EncryptedPassword);
                CredentialStoreAccess<RDPCredential>.AddSaveCredential(credentialStore, RdpProtocol.StoreFileName, deviceKey, username, credential);
            }
        }

        /// <summary>
        /// Flag raised when the user tweacks the password.
        /// The password itself can be remembered, although you can also not remember the password.
        /// </summary>
        protected bool PasswordChangedFromEncrypted { get; private set; }

        protected string EncryptedPassword
        {
            // Re-encrypts the current box text to a hex string on every read.
            get { return EncryptedString.EncStringHex(textBoxPassword.Text); }
            set
            {
                var pwd = EncryptedString.DecStringHex(value);
                textBoxPassword.Text = pwd;
                // Must follow the Text assignment, because that assignment raises
                // textBoxPassword_TextChanged, which sets the flag to true.
                PasswordChangedFromEncrypted = false;
            }
        }
        
        /// <summary>
        /// True only for device key 0, the same case in which the constructor hides the logon
        /// panel.
        /// </summary>
        protected override bool AutoConnect
        {
            get
            {
                //Dealing with a 'special' device, don't display RDP logon prompt.
                return DeviceWorkPadVM.Device.Device.DeviceKey == 0;
            }
        }

        protected override void LogonError()
        {
            base.LogonError();
        }

        /// <summary>
        /// <para>
        /// The credentials that were just logged in are also saved if applicable 
        /// </para>
        /// </summary>
        
        private volatile bool LoginCompleteHappened = false;
        
        //if the password changes (or user)
        //else calling revalidate password with the encrypted text, causes the secure ctrl to encrypt twice
        protected override void LoginComplete()
        {
            // Only the first call per session acts; Disconnected clears the flag, so later calls
            // for the same session do nothing.
            if (!LoginCompleteHappened)
            {
                LoginCompleteHappened = true;
                base.LoginComplete();
                //No need to save credentials if you don't have any.
                if (!string.IsNullOrEmpty(comboBoxLogonUser.Text) || !string.IsNullOrEmpty(textBoxPassword.Text))
                {
                    // Saves only when remembering is on and the password was edited since it was
                    // loaded. For example, picking the saved user "alice" loads her password with
                    // the flag false, so only the selected user is recorded.
                    if (chkRememberRDP.Checked && PasswordChangedFromEncrypted)
                    {
                        SaveCredentials();
                        // Refreshes the list so that a newly saved user appears in the combo box.
                        UpdateUserListAndRememberCheck();
                    }
                    else
                    {
                        var deviceKey = DeviceWorkPadVM.Device.Device.DeviceKey;
                        var credentialStore = RdpProtocol.TheCredentialStore;
                        var username = comboBoxLogonUser.Text;
                        CredentialStoreAccess<RDPCredential>.ChangeSelectedUser(credentialStore, RdpProtocol.StoreFileName, deviceKey, username);
                    }
                }
            }
            
        }

        protected override void Disconnected(EventArgs e)
        {
            // Only RtoDisconnectedEventArgs carries a reason; any other EventArgs clears the
            // status text.
            if (e is RtoDisconnectedEventArgs)
            {
                RtoDisconnectedEventArgs newE = e as RtoDisconnectedEventArgs;
                int reasonCode = newE.ReasonCode;
                switch (reasonCode)
                {
                    case 2055: //tscc_login_failed, login failed
                        lblConnection.Text = Resources.rdp_content_login_failed;
                        break;
                    default:
                        // The format has a single placeholder, so only Description is shown and
                        // the two codes are ignored.
                        lblConnection.Text = string.Format("{0}",
                                                        newE.Description,
                                                        newE.ReasonCode,
                                                        newE.ExtendedReasonCode);
                        break;
                }

            }
            else
            {
                lblConnection.Text = string.Empty;
            }
            // Re-enables the panel that buttonLogon_Click disabled, so the user can try again.
            mainPanel.Enabled = true;
            // The next session's logon completes afresh.
            LoginCompleteHappened = false;
        }

        #endregion

        #region Stored logons

        /// <summary>
        /// When remembering is turned off and saved users exist, asks whether to delete every saved
        /// password for the device; Yes also empties both boxes. The store flag is then written and
        /// the list refreshed.
        /// </summary>
        private void chkRememberRDP_CheckedChanged(object sender, EventArgs e)
        {
            var credentialStore = RdpProtocol.TheCredentialStore;
            var deviceKey = DeviceWorkPadVM.Device.Device.DeviceKey;

            //If we are removing the remember passwords device setting, check if the user wants to 
            //remove all passwords for this device, otherwise we won't be asking upon re-entry
            bool alsoDeleteAllSavedPasswordsForAllUsers = false;
            if (!chkRememberRDP.Checked && comboBoxLogonUser.Items.Count > 0)
                if (TaskDialog.Show(this, Resources.mess_removealldevicepasswords, 
                    string.Empty,
                    string.Format(Resources.mess_see_community, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? Resources.product_name),
                                        TaskDialogButton.YesNo, Resources.question_ico_large, string.Format(Resources.mess_community, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? Resources.product_name),
                                        GuiImpl.Instance.Shell.Policy.Brand.CompanySupportUrlText ?? Resources.mess_community_url) == DialogResult.Yes)
                {
                    alsoDeleteAllSavedPasswordsForAllUsers = true;
                    textBoxPassword.Text = String.Empty;
                    comboBoxLogonUser.Text = string.Empty;
                }
            CredentialStoreAccess<RDPCredential>.ChangeStorePassword(credentialStore,
                                                                     RdpProtocol.StoreFileName,
                                                                     deviceKey,
                                                                     chkRememberRDP.Checked,
                                                                     alsoDeleteAllSavedPasswordsForAllUsers);
            // The refresh sets Checked from the store, which now holds the value just written, so
            // this handler is not raised again.
            UpdateUserListAndRememberCheck();
        }

        /// <summary>
        /// Applies the choice to the current protocol, if there is one, and keeps the device key in
        /// the NLA settings list.
        /// </summary>
        private void chkUseNLA_CheckedChanged(object sender, EventArgs e)
        {
            long deviceKey = DeviceWorkPadVM.Device.Device.DeviceKey;
            var rdpProtocol = Protocol as RdpProtocol;
            if (rdpProtocol != null)
                rdpProtocol.EnableNLA = chkUseNLA.Checked;
            if (Settings.Default.RdpDeviceNLAChecked == null)
                Settings.Default.RdpDeviceNLAChecked = new System.Collections.ArrayList();
            if (chkUseNLA.Checked)
            {
                // The Contains check keeps a device key from being added twice.
                if (!Settings.Default.RdpDeviceNLAChecked.Contains(DeviceWorkPadVM.Device.Device.DeviceKey))
                {
                    Settings.Default.RdpDeviceNLAChecked.Add(deviceKey);
                }
            }
            else
            {
                // Removing a key that is not in the list does nothing.
                Settings.Default.RdpDeviceNLAChecked.Remove(deviceKey);
            }
            // Saved at once, so the choice survives a restart.
            Settings.Default.Save();
        }
        #endregion

        #region IRDPPadView implementation
        /// <summary>
        /// Raised by buttonLogon_Click after the inputs pass and the panel is disabled.
        /// </summary>
        public event EventHandler StartRDP;

        public void RDPResult(ChangeRelayResponse response, bool useConsoleSession)
        {
            // A result that arrives after the pad is closed is ignored.
            if (IsDisposed)
                return;
            if (response.Successful)
            {
                // Falls back to built-in text when the resource is null.
                lblConnection.Text = Resources.rdp_content_session_setup_msg ?? "Setting up session...";

                //Transition the protocol, disposing the old one if necessary
                //E.g. when re-attaching to a session with a new password, 
                //the RDP protocol ActiveX control needs to be re-initialized
                if (Protocol != null)
                {
                    // Disposing and clearing first means a fresh protocol object is always created
                    // below.
                    Protocol.Dispose();
                    SetProtocol(null);
                }

                if (Protocol == null)
                {
                    SetProtocol(ProtocolFactory.Instance(CommsTypeEnum.Rdp, 0));

                    // The toolbar goes behind the session view unless full screen is checked.
                    if (!btnFullScreen.Checked)
                        pnlToolbar.SendToBack();
                }

                RdpProtocol rdpProtocol = Protocol as RdpProtocol;
                if (rdpProtocol != null)
                {
                    // With smart size, the suggestion is the client area minus the toolbar; for
                    // example, a 767x579 client area and a 30-pixel toolbar give 767x549.
                    // Otherwise the saved width and height are used.
                    Protocol.ResolutionSuggest = Settings.Default.RdpSmartSize ? new Size(ClientSize.Width, ClientSize.Height - PanelToolbar.Height)
                        : new Size(Settings.Default.RdpWidth, Settings.Default.RdpHeight);
                    // Port, session mode, credential prompting and NLA are all set before Logon,
                    // which uses them.
                    rdpProtocol.Port = response.ListenPort;
                    rdpProtocol.UseConsoleSession = useConsoleSession;
                    rdpProtocol.PromptForCredentials = response.PromptForCredentials;
                    rdpProtocol.EnableNLA = chkUseNLA.Checked;

                    rdpProtocol.Logon(comboBoxLogonUser.Text, textBoxPassword.Text);
                }
            }
            else
            {
                // On failure the relay's message is shown and the panel is re-enabled for another
                // attempt.
                lblConnection.Text = response.Message;
                mainPanel.Enabled = true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components can be null, since InitializeComponent never assigns it; the base dispose
            // still runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 3x6 mainPanel with user, password and options in rows 1 to 3 of the middle
        /// column; percent-sized outer rows and columns take the spare space. AcceptButton makes
        /// Enter click btnLogon. The event handlers are attached here, so they are live before the
        /// constructor sets initial values.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new TableLayoutPanel();
            lblUser = new Label();
            lblPass = new Label();
            comboBoxLogonUser = new WatermarkComboBox();
            textBoxPassword = new WatermarkTextBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            chkRememberRDP = new CheckBox();
            chkUseNLA = new CheckBox();
            btnLogon = new System.Windows.Forms.Button();
            lblConnection = new Label();
            pnlUsernameBorder = new Panel();
            pnlPasswordBorder = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlPasswordBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 3;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));            
            this.mainPanel.Controls.Add(this.pnlUsernameBorder, 1, 1);
            this.mainPanel.Controls.Add(this.pnlPasswordBorder, 1, 2);
            this.mainPanel.Controls.Add(this.tableLayoutPanel2, 1, 3);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 6;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());            
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.Size = new System.Drawing.Size(320, 270);
            this.mainPanel.TabIndex = 0;
            // 
            // comboBoxLogonUser
            // 
            this.comboBoxLogonUser.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxLogonUser.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxLogonUser.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);            
            this.comboBoxLogonUser.ForeColor = System.Drawing.Color.FromArgb(79,79,79);            
            this.comboBoxLogonUser.FormattingEnabled = true;
            this.comboBoxLogonUser.Location = new System.Drawing.Point(2, 1);
            this.comboBoxLogonUser.Name = "comboBoxLogonUser";
            this.comboBoxLogonUser.Size = new System.Drawing.Size(297, 21);
            this.comboBoxLogonUser.Sorted = true;
            this.comboBoxLogonUser.TabIndex = 20;
            this.comboBoxLogonUser.SelectedIndexChanged += new System.EventHandler(this.comboBoxLogonUser_SelectedValueChanged);
            // 
            // pnlUsernameBorder
            // 
            this.pnlUsernameBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlUsernameBorder.Padding = new System.Windows.Forms.Padding(3);
            this.pnlUsernameBorder.Controls.Add(this.comboBoxLogonUser);
            this.pnlUsernameBorder.BackColor = Color.White;
            this.pnlUsernameBorder.Size = new System.Drawing.Size(300, 25);
            this.pnlUsernameBorder.Margin = new System.Windows.Forms.Padding(6, 6, 6, 0);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxPassword.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPassword.Location = new System.Drawing.Point(5, 5);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(289, 20);
            this.textBoxPassword.TabIndex = 21;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
            this.textBoxPassword.WatermarkColor = System.Drawing.Color.FromArgb(79, 79, 79);
            // 
            // pnlPasswordBorder
            // 
            this.pnlPasswordBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlPasswordBorder.Padding = new System.Windows.Forms.Padding(5);
            this.pnlPasswordBorder.Controls.Add(this.textBoxPassword);
            this.pnlPasswordBorder.BackColor = Color.White;
            this.pnlPasswordBorder.Size = new System.Drawing.Size(300, 25);
            this.pnlPasswordBorder.Margin = new System.Windows.Forms.Padding(6, 4, 6, 0);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = false;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;            
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.chkRememberRDP, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkUseNLA, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnLogon, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblConnection, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(300, 150);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // chkRememberRDP
            // 
            this.chkRememberRDP.AutoSize = true;
            this.chkRememberRDP.Location = new System.Drawing.Point(0, 0);
            this.chkRememberRDP.Name = "chkRememberRDP";
            this.chkRememberRDP.Size = new System.Drawing.Size(199, 17);
            this.chkRememberRDP.TabIndex = 22;
            this.chkRememberRDP.Text = "Remember passwords for this device";
            this.chkRememberRDP.UseVisualStyleBackColor = true;
            this.chkRememberRDP.ForeColor = Color.White;
            this.chkRememberRDP.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkRememberRDP.CheckedChanged += new System.EventHandler(this.chkRememberRDP_CheckedChanged);
            // 
            // chkUseNLA
            // 
            this.chkUseNLA.AutoSize = true;
            this.chkUseNLA.Location = new System.Drawing.Point(0, 0);
            this.chkUseNLA.Name = "chkUseNLA";
            this.chkUseNLA.Size = new System.Drawing.Size(188, 17);
            this.chkUseNLA.TabIndex = 22;
            this.chkUseNLA.Text = "Use Network Level Authentication";
            this.chkUseNLA.UseVisualStyleBackColor = true;
            this.chkUseNLA.ForeColor = Color.White;
            this.chkUseNLA.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkUseNLA.CheckedChanged += new System.EventHandler(this.chkUseNLA_CheckedChanged);
            // 
            // btnLogon
            // 
            this.btnLogon.Anchor = AnchorStyles.Left;
            this.btnLogon.AutoSize = true;
            this.btnLogon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnLogon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogon.FlatAppearance.BorderSize = 0;
            this.btnLogon.FlatAppearance.BorderColor = Color.FromArgb(255, 232, 19, 50);
            this.btnLogon.BackColor = Color.FromArgb(255, 232, 19, 50);
            this.btnLogon.ForeColor = Color.White;
            this.btnLogon.Location = new System.Drawing.Point(0, 0);
            this.btnLogon.Name = "btnLogon";
            this.btnLogon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnLogon.Size = new System.Drawing.Size(63, 23);
            this.btnLogon.TabIndex = 23;
            this.btnLogon.Text = "Login";
            this.btnLogon.UseVisualStyleBackColor = true;
            this.btnLogon.Click += new System.EventHandler(this.buttonLogon_Click);
            // 
            // lblConnection
            // 
            this.lblConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblConnection.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblConnection.Location = new System.Drawing.Point(0, 0);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(300, 30);
            this.lblConnection.TabIndex = 24;
            this.lblConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnection.ForeColor = Color.FromArgb(255, 232, 19, 50);
            this.lblConnection.BackColor = Color.Black;
            // 
            // RdpContent
            // 
            this.AcceptButton = this.btnLogon;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;            
            this.ClientSize = new System.Drawing.Size(767, 579);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));            
            this.Name = "RdpContent";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlUsernameBorder.ResumeLayout(false);
            this.pnlUsernameBorder.PerformLayout();
            this.pnlPasswordBorder.ResumeLayout(false);
            this.pnlPasswordBorder.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private WatermarkComboBox comboBoxLogonUser;
        private Label lblUser;
        private WatermarkTextBox textBoxPassword;
        private Label lblPass;
        private System.Windows.Forms.Button btnLogon;
        private CheckBox chkRememberRDP;
        private CheckBox chkUseNLA;
        /// <summary>
        /// Status line written by Disconnected and RDPResult with progress or error text.
        /// </summary>
        private Label lblConnection;
        private Panel pnlUsernameBorder;
        private Panel pnlPasswordBorder;
        /// <summary>
        /// Hosted inside the inherited pnlConnecting, centred by RdpContent_Resize and painted by
        /// mainPanel_CellPaint.
        /// </summary>
        private TableLayoutPanel mainPanel;
        private TableLayoutPanel tableLayoutPanel2;
    }
}
