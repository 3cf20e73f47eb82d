/*
 * Dialog holding deployment settings: admin credentials for remote target machines, plus an
 * automatic-discovery flag and a scan interval in hours. The public constructor first runs the
 * private one, which builds and localizes the controls and wires activity tracking, and then
 * copies a DeploySettings into the controls. Reading Settings builds a fresh DeploySettings from
 * the current control values. A stored password appears only as a placeholder, never as the real
 * value, and clicks, edits and checkbox changes are re-raised as UserActivityEvent.
 */
using AlveNix.Mellalio.Core.Agent.Deployment;
using AlveNix.Mellalio.Core.DomainModel;
using AlveNix.Mellalio.Tray.Common;
using AlveNix.Mellalio.Tray.Controls;
using AlveNix.Mellalio.Tray.Interfaces;
using AlveNix.Mellalio.Tray.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Gui
{
    public class DeploySettingsForm : Form, IUserActivityNotifier
    {
        /// <summary>
        /// Placeholder put in the password box when the incoming settings report a password;
        /// Settings compares against it to tell an untouched box from a new entry.
        /// </summary>
        private const string _fakePassword = ".0.0.0.0.0";

        private DeploySettingsForm()
        {
            // The resource strings below replace the designer's literal texts, so they must be set
            // after InitializeComponent.
            InitializeComponent();

            Font = LookAndFeel.UIFont;
            Text = Resources.deploysettingsform_title;
            grpCredentials.Text = Resources.deploysettingsform_grp_credentials;
            btnCancel.Text = Resources.general_cancel;
            btnOK.Text = Resources.general_ok;
            lblUser.Text = Resources.deploysettingsform_lbl_user;
            lblPass.Text = Resources.deploysettingsform_lbl_password;
            grpAutoDiscover.Text = Resources.deploysettingsform_grp_autodiscover;
            lblSchedule.Text = Resources.deploysettingsform_lbl_shedule;
            lblMin.Text = Resources.deploysettingsform_lbl_shedule_hours;
            txtCredentialsMsg.Text =Resources.deploysettingsform_grp_credentials_msg;
            // The brand short name goes into the checkbox text, falling back to the product name
            // resource when the policy gives null.
            chkAutoDiscover.Text = string.Format(Resources.deploysettingsform_chk_autodiscover, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? Resources.product_name);

            //Track user activity for auto-close windows. Only needs to be active for this window is open.
            btnOK.Click += OnUserActivity;
            btnCancel.Click += OnUserActivity;

            chkAutoDiscover.CheckedChanged += OnUserActivity;

            txtUser.TextChanged += OnUserActivity;
            txtPass.TextChanged += OnUserActivity;
        }

        public DeploySettingsForm(DeploySettings deploySettings)
            : this()
        {
            txtUser.Text = deploySettings.UserName;
            chkAutoDiscover.Checked = deploySettings.AutomaticDeploy;
            // NumericUpDown throws on values outside its 1 to 24 range, so out-of-range values are
            // replaced: 0 or 30 both become 1.
            numHours.Value = deploySettings.NetworkScanHours >= 1 && deploySettings.NetworkScanHours <= 24 ? deploySettings.NetworkScanHours : 1;
            if (deploySettings.HasPassword)
            {
                txtPass.Text = _fakePassword;
            }

        }

        #region Event Handlers
        public event EventHandler UserActivityEvent;

        /// <summary>
        /// The schedule controls are only usable while discovery is checked; the designer starts
        /// them disabled.
        /// </summary>
        private void chkAutoDiscover_CheckedChanged(object sender, EventArgs e)
        {
            lblSchedule.Enabled = chkAutoDiscover.Checked;
            numHours.Enabled = chkAutoDiscover.Checked;
            lblMin.Enabled = chkAutoDiscover.Checked;
        }
        #endregion
        #region Public Instance Properties
        public DeploySettings Settings
        {
            get
            {
                string pw = String.Empty;
                // True only for newly typed text: the placeholder or an empty box gives false. The
                // box's text is passed as the password either way, so an unchanged box sends the
                // placeholder.
                bool hasPassword = txtPass.Text != _fakePassword && !String.IsNullOrEmpty(txtPass.Text);

                pw = txtPass.Text;

                return new DeploySettings( chkAutoDiscover.Checked, (int)numHours.Value, txtUser.Text, pw, hasPassword, true);
            }
        }

        private void txtUser_TextChanged(object sender, EventArgs e)
        {
            if (txtUser.Text != String.Empty && txtUser.Text.Contains("\\"))
            {
                string domain = txtUser.Text.Substring(0, txtUser.Text.LastIndexOf('\\'));
                lblDomainHelp.Text = String.Format(Resources.deploysettingsform_lbl_domainhelp, domain);
            }
            else
            {
                lblDomainHelp.Text = Resources.deploysettingsform_lbl_domainhelp_default;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        private void numHours_ValueChanged(object sender, EventArgs e)
        {
            decimal value = numHours.Value;

            // OK is disabled whenever the interval leaves the 1 to 24 hour range.
            if (value < 1 || value > 24)
            {
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;
            }
        }

        private void OnUserActivity(object sender, EventArgs eventArgs)
        {
            // The local copy keeps a concurrent unsubscribe from nulling the delegate between the
            // check and the call; sender and arguments are passed as null.
            EventHandler handlerCopy = UserActivityEvent;
            if (handlerCopy != null)
                handlerCopy(null, null);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal and only when it
            // exists, before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnCancel = new AlveNix.Mellalio.Tray.Controls.AEMButton();
            btnOK = new AlveNix.Mellalio.Tray.Controls.AEMButton();
            grpCredentials = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            txtPass = new System.Windows.Forms.TextBox();
            txtCredentialsMsg = new System.Windows.Forms.RichTextBox();
            lblPass = new System.Windows.Forms.Label();
            txtUser = new System.Windows.Forms.TextBox();
            lblUser = new System.Windows.Forms.Label();
            lblDomainHelp = new System.Windows.Forms.Label();
            grpAutoDiscover = new System.Windows.Forms.GroupBox();
            lblMin = new System.Windows.Forms.Label();
            lblSchedule = new System.Windows.Forms.Label();
            numHours = new System.Windows.Forms.NumericUpDown();
            chkAutoDiscover = new System.Windows.Forms.CheckBox();
            grpCredentials.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            grpAutoDiscover.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numHours)).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(326, 223);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 28);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnCancel.ForeColor = Color.FromArgb(126, 126, 126);
            // 
            // btnOK
            // 
            btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(245, 223);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 28);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            btnOK.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnOK.ForeColor = Color.FromArgb(126, 126, 126);
            // 
            // grpCredentials
            // 
            grpCredentials.BackColor = Color.FromArgb(235, 235, 235);
            grpCredentials.Controls.Add(tableLayoutPanel1);
            grpCredentials.Controls.Add(lblDomainHelp);
            grpCredentials.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            grpCredentials.ForeColor = Color.FromArgb(126, 126, 126);
            grpCredentials.Location = new System.Drawing.Point(12, 12);
            grpCredentials.Margin = new System.Windows.Forms.Padding(0);
            grpCredentials.Name = "grpCredentials";
            grpCredentials.Padding = new System.Windows.Forms.Padding(2, 2, 2, 8);
            grpCredentials.Size = new System.Drawing.Size(389, 190);
            grpCredentials.TabIndex = 9;
            grpCredentials.TabStop = false;
            grpCredentials.Text = "Admin Logon Credentials";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.FromArgb(235, 235, 235);
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel1.Controls.Add(txtPass, 0, 4);
            tableLayoutPanel1.Controls.Add(txtCredentialsMsg, 0, 0);
            tableLayoutPanel1.Controls.Add(lblPass, 0, 3);
            tableLayoutPanel1.Controls.Add(txtUser, 0, 2);
            tableLayoutPanel1.Controls.Add(lblUser, 0, 1);
            tableLayoutPanel1.SetColumnSpan(txtPass, 3);
            tableLayoutPanel1.SetColumnSpan(lblPass, 3);
            tableLayoutPanel1.SetColumnSpan(txtUser, 3);
            tableLayoutPanel1.SetColumnSpan(lblUser, 3);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(2, 16);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.Size = new System.Drawing.Size(385, 166);
            tableLayoutPanel1.TabIndex = 15;
            // 
            // txtPass
            // 
            txtPass.Dock = System.Windows.Forms.DockStyle.Fill;
            txtPass.Location = new System.Drawing.Point(63, 145);
            txtPass.Name = "txtPass";
            txtPass.Size = new System.Drawing.Size(259, 21);
            txtPass.TabIndex = 2;
            txtPass.UseSystemPasswordChar = true;
            txtPass.ForeColor = Color.FromArgb(126, 126, 126);
            // 
            // txtCredentialsMsg
            // 
            txtCredentialsMsg.BackColor = Color.FromArgb(235, 235, 235);
            txtCredentialsMsg.BorderStyle = BorderStyle.None;
            tableLayoutPanel1.SetColumnSpan(txtCredentialsMsg, 3);
            txtCredentialsMsg.Dock = DockStyle.Fill;
            txtCredentialsMsg.Font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtCredentialsMsg.ForeColor = Color.FromArgb(126, 126, 126);
            txtCredentialsMsg.Location = new System.Drawing.Point(6, 6);
            txtCredentialsMsg.Margin = new System.Windows.Forms.Padding(6);
            txtCredentialsMsg.Name = "txtCredentialsMsg";
            txtCredentialsMsg.ReadOnly = true;
            txtCredentialsMsg.Size = new System.Drawing.Size(373, 58);
            txtCredentialsMsg.TabIndex = 14;
            txtCredentialsMsg.Text = "Please enter Credentials that are valid for the TARGET Remote Machine. These may either be Local user account or a Domain user account.";
            // 
            // lblPass
            // 
            lblPass.AutoSize = true;
            lblPass.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPass.Location = new System.Drawing.Point(63, 118);
            lblPass.Name = "lblPass";
            lblPass.Size = new System.Drawing.Size(259, 24);
            lblPass.TabIndex = 12;
            lblPass.Text = "Password";
            lblPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUser
            // 
            txtUser.Dock = System.Windows.Forms.DockStyle.Fill;
            txtUser.Location = new System.Drawing.Point(63, 97);
            txtUser.Name = "txtUser";
            txtUser.Size = new System.Drawing.Size(259, 21);
            txtUser.TabIndex = 1;
            txtUser.TextChanged += new System.EventHandler(txtUser_TextChanged);
            txtUser.ForeColor = Color.FromArgb(126, 126, 126);
            // 
            // lblUser
            // 
            lblUser.AutoSize = true;
            lblUser.Dock = System.Windows.Forms.DockStyle.Fill;
            lblUser.Location = new System.Drawing.Point(63, 70);
            lblUser.Name = "lblUser";
            lblUser.Size = new System.Drawing.Size(259, 24);
            lblUser.TabIndex = 11;
            lblUser.Text = "domain\\user";
            lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDomainHelp
            // 
            lblDomainHelp.AutoSize = true;
            lblDomainHelp.Location = new System.Drawing.Point(69, 127);
            lblDomainHelp.Name = "lblDomainHelp";
            lblDomainHelp.Size = new System.Drawing.Size(0, 15);
            lblDomainHelp.TabIndex = 13;
            // 
            // grpAutoDiscover
            // 
            grpAutoDiscover.Controls.Add(lblMin);
            grpAutoDiscover.Controls.Add(lblSchedule);
            grpAutoDiscover.Controls.Add(numHours);
            grpAutoDiscover.Controls.Add(chkAutoDiscover);
            grpAutoDiscover.Location = new System.Drawing.Point(12, 209);
            grpAutoDiscover.Name = "grpAutoDiscover";
            grpAutoDiscover.Size = new System.Drawing.Size(389, 110);
            grpAutoDiscover.TabIndex = 11;
            grpAutoDiscover.TabStop = false;
            grpAutoDiscover.Text = "Automatic Device Discovery";
            grpAutoDiscover.Visible = false;
            // 
            // lblMin
            // 
            lblMin.Enabled = false;
            lblMin.Location = new System.Drawing.Point(237, 75);
            lblMin.Name = "lblMin";
            lblMin.Size = new System.Drawing.Size(142, 18);
            lblMin.TabIndex = 3;
            lblMin.Text = "hours.";
            // 
            // lblSchedule
            // 
            lblSchedule.Enabled = false;
            lblSchedule.Location = new System.Drawing.Point(26, 75);
            lblSchedule.Name = "lblSchedule";
            lblSchedule.Size = new System.Drawing.Size(135, 32);
            lblSchedule.TabIndex = 1;
            lblSchedule.Text = "Run recurring every";
            // 
            // numHours
            // 
            numHours.Enabled = false;
            numHours.Location = new System.Drawing.Point(167, 73);
            numHours.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            numHours.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numHours.Name = "numHours";
            numHours.Size = new System.Drawing.Size(54, 20);
            numHours.TabIndex = 2;
            numHours.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numHours.ValueChanged += new System.EventHandler(numHours_ValueChanged);
            // 
            // chkAutoDiscover
            // 
            chkAutoDiscover.Location = new System.Drawing.Point(9, 26);
            chkAutoDiscover.Name = "chkAutoDiscover";
            chkAutoDiscover.Size = new System.Drawing.Size(370, 38);
            chkAutoDiscover.TabIndex = 0;
            chkAutoDiscover.Text = "Discover new devices connected to this LAN and automatically install the AlveNix agent.";
            chkAutoDiscover.UseVisualStyleBackColor = true;
            chkAutoDiscover.CheckedChanged += new System.EventHandler(chkAutoDiscover_CheckedChanged);
            // 
            // DeploySettingsForm
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(235, 235, 235);
            ClientSize = new System.Drawing.Size(413, 258);
            Controls.Add(grpCredentials);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DeploySettingsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Deployment Settings";
            grpCredentials.ResumeLayout(false);
            grpCredentials.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            grpAutoDiscover.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numHours)).EndInit();
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Controls created by InitializeComponent and read by the handlers and by Settings above.
        /// </summary>
        private IContainer components;
        private AEMButton btnCancel;
        private AEMButton btnOK;
        private GroupBox grpCredentials;
        private TextBox txtPass;
        private TextBox txtUser;
        private Label lblPass;
        private Label lblUser;
        private GroupBox grpAutoDiscover;
        private Label lblMin;
        private Label lblSchedule;
        private NumericUpDown numHours;
        private CheckBox chkAutoDiscover;
        private Label lblDomainHelp;
        private RichTextBox txtCredentialsMsg;
        private TableLayoutPanel tableLayoutPanel1;
    }
}
