/*
 * Shows a device summary tab in a docking panel: a header strip with a favourite star, a
 * description, a version and a refresh button, and beneath it either a device audit table or a
 * network device table. The constructor binds the header controls to the HomePadVM and also sets
 * them again from the view model on every PropertyChanged through ShowBoundState. Callers drive
 * the view through IDeviceHomePadView. DisplayDeviceInformation folds a flat sequence of audit
 * field values into named strings for DeviceAuditControl. DisplayNetworkDeviceInformation fills
 * NetworkDeviceAuditControl from the device record alone. Clicks on refresh and on the stars are
 * passed on as AuditClicked and FavouriteToggled, and each display method first hides the other
 * table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Util;
using AlveNix.Mellalio.Tray.Common;
using AlveNix.Mellalio.Tray.Controls;
using AlveNix.Mellalio.Tray.Properties;
using AlveNix.Mellalio.Tray.Util;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;
using WindowsAgent;

namespace AlveNix.Mellalio.Tray.Gui
{
    internal class RemoteHomeContent : BaseContent, IDeviceHomePadView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.PictureBox pictureStar;
        private System.Windows.Forms.Label lblDescriptionVal;
        private System.Windows.Forms.Panel pnlLine;
        private AlveNix.Mellalio.Tray.Controls.SpinningProgress spinningProgressBig;
        private System.Windows.Forms.Label lblMellalioVersion;
        private System.Windows.Forms.Label lblMellalioVersionVal;
        private System.Windows.Forms.Button btnRefreshAudit;
        private System.Windows.Forms.ToolTip toolTipRto;
        private System.Windows.Forms.PictureBox pictureStarGrey;
        private System.Windows.Forms.ImageList imageList;
        private DeviceAuditControl deviceAuditControl;
        internal System.Windows.Forms.TableLayoutPanel deviceTableLayoutPanel;
        private System.Windows.Forms.BindingSource homePadVMBindingSource;
        private System.Windows.Forms.Panel pnlStars;
        private AlveNix.Mellalio.Tray.Controls.SpinningProgress spinningProgressFavourite;
        private System.Windows.Forms.TableLayoutPanel networkDeviceTableLayoutPanel;
        private AlveNix.Mellalio.Tray.Gui.NetworkControl.NetworkDeviceAuditControl networkDeviceAuditControl;

        /// <summary>
        /// Raised only by the refresh button, with empty arguments; this view starts no audit
        /// itself.
        /// </summary>
        public event EventHandler AuditClicked;

        /// <summary>
        /// Raised by both star pictures with the same empty arguments, so the subscriber must work
        /// out and flip the favourite state itself.
        /// </summary>
        public event EventHandler FavouriteToggled;

        /// <summary>
        /// The constructor only accepts a HomePadVM and hands it to the base, so this cast holds
        /// for every instance built here.
        /// </summary>
        public HomePadVM HomePadVM
        {
            get
            {
                return (HomePadVM)DeviceWorkPadVM;
            }
        }

        public RemoteHomeContent(HomePadVM deviceWorkPad, DockPanel dockPanel)
            : base(deviceWorkPad, dockPanel)
        {
            InitializeComponent();

            // Replaces the type placeholder set in InitializeComponent with the live view model,
            // so the bindings added next resolve against a real object.
            homePadVMBindingSource.DataSource = deviceWorkPad;

            // AuditBusy and NotAuditBusy are bound as a pair, so the big spinner shows while an
            // audit runs and the refresh button is disabled for that time.
            spinningProgressBig.DataBindings.Add("Enabled", homePadVMBindingSource, "Device.AuditBusy");
            spinningProgressBig.DataBindings.Add("Visible", homePadVMBindingSource, "Device.AuditBusy");
            btnRefreshAudit.DataBindings.Add("Enabled", homePadVMBindingSource, "Device.NotAuditBusy");
            // The refresh button and the star panel only appear while a device is selected.
            btnRefreshAudit.DataBindings.Add("Visible", homePadVMBindingSource, "DeviceNotNull");

            pnlStars.DataBindings.Add("Visible", homePadVMBindingSource, "DeviceNotNull");
            pictureStar.DataBindings.Add("Visible", homePadVMBindingSource, "Device.Favourite");
            pictureStarGrey.DataBindings.Add("Visible", homePadVMBindingSource, "Device.NotFavourite");
            spinningProgressFavourite.DataBindings.Add("Enabled", homePadVMBindingSource, "Device.FavouriteBusy");
            spinningProgressFavourite.DataBindings.Add("Visible", homePadVMBindingSource, "Device.FavouriteBusy");
            // Mono's bindings follow no PropertyChanged and build the Device sub-list only once,
            // before a device is selected, so the bound controls are set again on each change.
            deviceWorkPad.PropertyChanged += (s, e) => ShowBoundState();

            lblDescriptionVal.Font = new Font(LookAndFeel.UIFont, FontStyle.Bold);
            // Centres the label vertically in the header strip: a 24-pixel strip and a 15-pixel
            // font give (24 - 15) / 2 = 4.5, which Convert.ToInt32 rounds to even, giving 4.
            lblDescriptionVal.Location = new Point(lblDescriptionVal.Location.X, Convert.ToInt32((pnlLine.Height - lblDescriptionVal.Font.GetHeight()) / 2));

            lblDescription.Font = new Font(LookAndFeel.UIFont, FontStyle.Bold);
            lblDescription.Location = new Point(lblDescription.Location.X, Convert.ToInt32((pnlLine.Height - lblDescription.Font.GetHeight()) / 2));

            lblMellalioVersion.Font = new Font(LookAndFeel.UIFont, FontStyle.Bold);
            lblMellalioVersion.Location = new Point(lblMellalioVersion.Location.X, Convert.ToInt32((pnlLine.Height - lblMellalioVersion.Font.GetHeight()) / 2));

            lblMellalioVersionVal.Font = new Font(LookAndFeel.UIFont, FontStyle.Bold);
            lblMellalioVersionVal.Location = new Point(lblMellalioVersionVal.Location.X, Convert.ToInt32((pnlLine.Height - lblMellalioVersionVal.Font.GetHeight()) / 2));

            // Default icon; DisplayDeviceInformation swaps it for the network-node icon when the
            // device is a network monitor.
            Icon = Icon.FromHandle(Resources.device_desktop_online.GetHicon());

            // Each resource lookup falls back to the designer text when the resource is null.
            Text = Resources.tab_home ?? Text;
            Description = Text;

            lblDescription.Text = Resources.devicesummary_description ?? lblDescription.Text;
            lblMellalioVersion.Text = Resources.devicesummary_version ?? lblMellalioVersion.Text;

            toolTipRto.ToolTipTitle = Resources.devicesummary_tooltip ?? toolTipRto.ToolTipTitle;

            pnlLine.BackColor = Color.FromArgb(0x51, 0x8B, 0xC9);
            AEMUIHelper.SetAEMDeviceSummaryTitleLabels(lblDescription, lblDescriptionVal, lblMellalioVersion, lblMellalioVersionVal);
            // Upper-casing runs after the helper call, so it applies to whatever caption the
            // helper leaves.
            lblDescription.Text = lblDescription.Text.ToUpper();
            // The value starts after its caption, however wide the font draws that.
            lblDescriptionVal.Left = Math.Max(lblDescriptionVal.Left, lblDescription.Right + 3);
            lblDescriptionVal.Text = lblDescriptionVal.Text.ToUpper();

            // These handlers come in addition to the designer's Click handlers, so one click both
            // reports user activity and raises AuditClicked or FavouriteToggled.
            btnRefreshAudit.Click += OnUserActivity;
            pictureStar.Click += OnUserActivity;
            pictureStarGrey.Click += OnUserActivity;
        }

        /// <summary>
        /// Passes on a refresh click to subscribers, if there are any.
        /// </summary>
        private void btnRefreshAudit_Click(object sender, EventArgs e)
        {
            if (AuditClicked != null)
                AuditClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both star handlers raise the same event, because only the visible star can be clicked.
        /// </summary>
        private void pictureStar_Click(object sender, EventArgs e)
        {
            if (FavouriteToggled != null)
                FavouriteToggled(this, EventArgs.Empty);
        }

        private void pictureStarGrey_Click(object sender, EventArgs e)
        {
            if (FavouriteToggled != null)
                FavouriteToggled(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the bound controls from the view model, as the bindings above do on .NET.
        /// </summary>
        private void ShowBoundState()
        {
            // With no device, the stars and the refresh button are hidden and the other controls
            // keep their last state.
            var device = HomePadVM.Device;
            pnlStars.Visible = btnRefreshAudit.Visible = device != null;
            if (device == null) return;
            // Goes through ProgressUICues, so the refresh button's Enabled state follows AuditBusy
            // as well as the spinner.
            ProgressUICues(device.AuditBusy);
            pictureStar.Visible = device.Favourite;
            pictureStarGrey.Visible = device.NotFavourite;
            spinningProgressFavourite.Enabled = spinningProgressFavourite.Visible = device.FavouriteBusy;
        }

        /// <summary>
        /// Forces the device table to recompute its layout after the tab is resized.
        /// </summary>
        private void RemoteHomeContent_Resize(object sender, EventArgs e)
        {
            deviceTableLayoutPanel.PerformLayout();
        }

        #region IDeviceHomePadView Members

        /// <summary>
        /// Unlike AuditProgress, this also disables the refresh button while busy and enables it
        /// again afterwards.
        /// </summary>
        public void ProgressUICues(bool busy)
        {
            spinningProgressBig.Visible = busy;
            spinningProgressBig.Enabled = busy;
            btnRefreshAudit.Enabled = !busy;
        }

        /// <summary>
        /// Builds the network device view only from the DeviceVM's own record, with no audit data.
        /// This method dereferences deviceVM, so deviceVM must not be null.
        /// </summary>
        public void DisplayNetworkDeviceInformation(DeviceVM deviceVM)
        {
            // Returns without touching any control once the tab has been disposed.
            if (IsDisposed) return;

            deviceTableLayoutPanel.Visible = false;

            // Layout is suspended and the panel hidden while it is filled, then resumed and shown,
            // so the half-filled state is never drawn.
            networkDeviceTableLayoutPanel.SuspendLayout();
            networkDeviceTableLayoutPanel.Visible = false;

            // Changes the passed view model as a side effect: it is marked connected.
            deviceVM.Connected = true;

            var formalName = deviceVM.Device.HostName;
            var profileName = deviceVM.Device.Profile;
            var lastKnownIp = deviceVM.Device.InternalIpAddress;
            // Only the name, profile, type and IP come from the device; the interface list, audit
            // time, domain and message version are passed empty or as DateTime.MinValue.
            List<String> netInterfaceInfo = new List<String>();
            var auditTime = DateTime.MinValue;
            var domainName = String.Empty;
            var agentMessageVersion = String.Empty;
            networkDeviceAuditControl.DisplayNetworkDeviceInfo(formalName, profileName, deviceVM.Device.DeviceType, lastKnownIp, netInterfaceInfo, auditTime, domainName, agentMessageVersion);

            networkDeviceTableLayoutPanel.Visible = true;
            networkDeviceTableLayoutPanel.ResumeLayout();
            networkDeviceTableLayoutPanel.BringToFront();

            // The version captions are hidden for network devices; DisplayDeviceInformation shows
            // them again.
            lblMellalioVersion.Visible = false;
            lblMellalioVersionVal.Visible = false;
        }

        public void DisplayDeviceInformation(DeviceVM deviceVM, IEnumerable<AuditFieldValue> deviceInfoData)
        {
            if (IsDisposed) return;

            networkDeviceTableLayoutPanel.Visible = false;

            // With null data, the device table is neither hidden nor animated, and every field
            // below is shown empty.
            if(deviceInfoData != null)
            {
                deviceTableLayoutPanel.SuspendLayout();
                deviceTableLayoutPanel.Visible = false;
            }

            // Without a DeviceVM, the network-monitor flag can only come from the NetworkMonitor
            // custom field read in the loop below.
            bool fromDevice = deviceVM != null;

            bool networkMonitorstation = fromDevice && deviceVM.Device != null && deviceVM.Device.IsNetworkMonitor;
            
            // WMI objects
            const string documentPrefix = "Win32_";
            // The object names are compared with == on strings, which is ordinal and
            // case-sensitive, so an item must carry exactly "Win32_operatingsystem" to match here.
            const string operatingSystemPrefix = documentPrefix + "operatingsystem";
            const string processorPrefix = documentPrefix + "processor";
            const string bios = documentPrefix + "bios";
            const string computerSystemPrefix = documentPrefix + "computersystem";
            const string networkAdapterConfigurationPrefix = documentPrefix + "networkadapterconfiguration";
            // Custom Fields
            const string mellalioCustomPrefix = "MellalioCustom";

            string operatingSystemName = String.Empty;
            string operatingSystemArchitecture = String.Empty;
            string operatingSystemVersion = String.Empty;
            string serviceVersion = String.Empty;
            string serialNumber = String.Empty;
            string processingUnit = String.Empty;
            string memorySize = String.Empty;
            string computerSystem = String.Empty;
            string domain = String.Empty;
            string manufacturer = String.Empty;
            string model = String.Empty;
            string description = String.Empty;
            string profileName = String.Empty;
            string lastKnownIp = String.Empty;
            string cbHostName = String.Empty;
            string loggedOnUser = String.Empty;
            var nodeScore = String.Empty;

            string mellalioVersion = String.Empty;
            string loggedOnUserInfo = String.Empty;
            

            List<String> netInterfaceInfo = new List<string>();

            if (deviceInfoData != null)
            {
                // Single pass over the data; when a property repeats, the last item wins, except
                // for the network interfaces, which all accumulate.
                foreach (AuditFieldValue item in deviceInfoData)
                {
                    if (item.ObjectName == operatingSystemPrefix)
                    {
                        // The OS name is the instance name up to the first '|': "Name|rest" gives
                        // "Name", and a name with no bar is taken whole.
                        int versionStopIx = item.InstanceName.IndexOf('|');
                        if (item.PropertyName == "version")
                        {
                            operatingSystemVersion = item.Value;
                            operatingSystemName = 0 > versionStopIx ? item.InstanceName : item.InstanceName.Remove(versionStopIx);
                        }

                        if (item.PropertyName == "servicepackmajorversion")
                        {
                            serviceVersion = item.Value;
                        }
                    }
                    // Matched on the property name alone, whatever the object; only a
                    // case-insensitive "true" gives "64 bit", and any other value gives "32 bit".
                    if (item.PropertyName == "64BitOs")
                    {
                        operatingSystemArchitecture = string.CompareOrdinal(item.Value.ToUpper(), "TRUE") == 0 ? "64 bit" : "32 bit";
                    }
                    if (item.ObjectName == processorPrefix && item.PropertyName == "name")
                    {
                        // Deletes each pair of spaces: "A    B" with four spaces becomes "AB", and
                        // with three spaces it becomes "A B".
                        processingUnit = item.InstanceName.Replace("  ", String.Empty);
                    }
                    if (item.ObjectName == computerSystemPrefix)
                    {
                        // Every computersystem item overwrites this, so the last one's instance
                        // name is shown.
                        computerSystem = item.InstanceName;

                        if (item.PropertyName == "totalphysicalmemory")
                        {
                            // long.Parse throws on a non-numeric value, which stops the whole
                            // display; valid values are formatted by ByteFormatter with its "K"
                            // format.
                            memorySize = String.Format(new ByteFormatter(), "{0:K}", long.Parse(item.Value));
                        }
                        if (item.PropertyName == "domain")
                        {
                            domain = item.Value;
                        }
                        if (item.PropertyName == "manufacturer")
                        {
                            manufacturer = item.Value;
                        }
                        if (item.PropertyName == "model")
                        {
                            model = item.Value;
                        }
                        if (item.PropertyName == "username")
                        {
                            loggedOnUser = item.Value;
                        }
                    }
                    if (item.ObjectName == bios && item.PropertyName == "serialnumber")
                    {
                        serialNumber = item.Value;
                    }
                    // Custom fields are matched on the Namespace, not on the ObjectName.
                    if (item.Namespace == mellalioCustomPrefix)
                    {
                        if (item.PropertyName == "Description")
                        {
                            description = item.Value;
                        }
                        if (item.PropertyName == "Profile")
                        {
                            profileName = item.Value;
                        }
                        if (item.PropertyName == "LocalIPEndPoint")
                        {
                            lastKnownIp = item.Value;
                        }
                        if (item.PropertyName == "MellalioVersion")
                        {
                            mellalioVersion = item.Value;
                        }
                        if (item.PropertyName == "CxBrokerHostName")
                        {
                            cbHostName = item.Value;
                        }
                        if (item.PropertyName == "NodeScore")
                        {
                            nodeScore = item.Value;
                        }
                        bool isNetworkMonitor;
                        // Only consulted when there is no DeviceVM; otherwise the device's own
                        // IsNetworkMonitor flag, set above, takes precedence.
                        if (!fromDevice && item.PropertyName == "NetworkMonitor" && Boolean.TryParse(item.Value, out isNetworkMonitor))
                        {
                            networkMonitorstation = isNetworkMonitor;
                        }
                    }
                    // Every value of this object is appended in input order, one list entry per
                    // item.
                    if (item.ObjectName == networkAdapterConfigurationPrefix)
                    {
                        netInterfaceInfo.Add(item.Value);
                    }
                }
            }

            lblDescriptionVal.Text = description;

            // Stays empty without audit data; with data, it is either the formatted user text or
            // the no-user text.
            loggedOnUserInfo = String.Empty;

            if(deviceInfoData != null)
            {
                if (!string.IsNullOrEmpty(loggedOnUser))
                {
                    loggedOnUserInfo = String.Format(CultureInfo.InvariantCulture, Resources.device_audit_control_user_logged_on, loggedOnUser);
                }
                else
                {
                    loggedOnUserInfo = Resources.device_audit_control_no_user_logged_on;
                }
            }

            // Sets the stars directly as well, since the bindings alone may not follow the change.
            if (fromDevice)
            {
                pictureStarGrey.Visible = !deviceVM.Device.Favourite;
                pictureStar.Visible = deviceVM.Device.Favourite;
            }

            if (networkMonitorstation)
            {
                Icon = System.Drawing.Icon.FromHandle(AlveNix.Mellalio.Tray.Properties.Resources.device_desktop_network_node.GetHicon());
            }
            else
            {
                Icon = Icon.FromHandle(AlveNix.Mellalio.Tray.Properties.Resources.device_desktop_online.GetHicon());
            }

            // The OS name and version are joined by a space, so a device with neither value passes
            // " ". The host-name flag is true whenever a broker host name was found.
            deviceAuditControl.DisplayDeviceInfo(operatingSystemName + " " + operatingSystemVersion,
                                                 operatingSystemArchitecture,
                                                 serialNumber,
                                                 serviceVersion,
                                                 processingUnit,
                                                 memorySize,
                                                 computerSystem,
                                                 domain,
                                                 manufacturer,
                                                 model,
                                                 profileName,
                                                 lastKnownIp,
                                                 netInterfaceInfo,
                                                 loggedOnUserInfo,
                                                 cbHostName,
                                                 !string.IsNullOrEmpty(cbHostName),
                                                 nodeScore,
                                                 networkMonitorstation);

            lblMellalioVersion.Visible = true;
            lblMellalioVersionVal.Visible = true;
            // Without a DeviceVM, the version comes from RegistryVersion; otherwise it comes from
            // the MellalioVersion field, which is empty if that field is absent.
            lblMellalioVersionVal.Text = deviceVM == null ? RegistryVersion.ReadAsString() : mellalioVersion;

            // Passes null custom fields when there is no DeviceVM.
            deviceAuditControl.DisplayCustomFields(deviceVM == null ? null : deviceVM.CustomFields);

            if(deviceInfoData != null)
            {
                // Starts the table 40 pixels to the left and slides its Left back to 0 with a
                // decelerating transition over 150 milliseconds.
                deviceTableLayoutPanel.Left = -40;
                deviceTableLayoutPanel.Visible = true;

                deviceTableLayoutPanel.ResumeLayout();
                Transitions.Transition.run(deviceTableLayoutPanel, "Left", 0, new Transitions.TransitionType_Deceleration(150));
            }
        }

        /// <summary>
        /// Toggles only the spinner; the refresh button's state is left as it is.
        /// </summary>
        public void AuditProgress(bool busy)
        {
            spinningProgressBig.Visible = busy;
            spinningProgressBig.Enabled = busy;
        }

        /// <summary>
        /// Only failures are shown; a successful result is ignored. The dialog title is the brand's
        /// short product name, or the product name resource if that is null, followed by " - " and
        /// the host name.
        /// </summary>
        public void ToolResult(Device device, bool ok, string message)
        {
            if (IsDisposed) return;

            if (!ok)
            {
                MessageBox.Show(
                    this,
                    message,
                    (GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? Resources.product_name) + " - " + device.HostName, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows or hides the tab's close button in the dock panel.
        /// </summary>
        public void SetCloseSensitivity(bool enabled)
        {
            CloseButton = enabled;
        }

        #endregion

        #region Designer crap

        /// <summary>
        /// The components container owns the binding source, the tooltip and the image list, so
        /// disposing it releases them before the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with suspended layout and ISupportInitialize brackets. The binding
        /// source gets only a type placeholder here, which the constructor replaces. The
        /// SetChildIndex calls each move a control to the front in turn, so the network table ends
        /// up on top, then the spinner, the header strip and, lowest, the device table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteHomeContent));
            this.lblDescription = new System.Windows.Forms.Label();
            this.pictureStar = new System.Windows.Forms.PictureBox();
            this.lblDescriptionVal = new System.Windows.Forms.Label();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.pnlStars = new System.Windows.Forms.Panel();
            this.spinningProgressFavourite = new AlveNix.Mellalio.Tray.Controls.SpinningProgress();
            this.pictureStarGrey = new System.Windows.Forms.PictureBox();
            this.lblMellalioVersion = new System.Windows.Forms.Label();
            this.btnRefreshAudit = new System.Windows.Forms.Button();
            this.lblMellalioVersionVal = new System.Windows.Forms.Label();
            this.homePadVMBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.spinningProgressBig = new AlveNix.Mellalio.Tray.Controls.SpinningProgress();
            this.toolTipRto = new System.Windows.Forms.ToolTip(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.deviceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deviceAuditControl = new AlveNix.Mellalio.Tray.Gui.DeviceAuditControl(); ;
            this.networkDeviceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.networkDeviceAuditControl = new AlveNix.Mellalio.Tray.Gui.NetworkControl.NetworkDeviceAuditControl(); ;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar)).BeginInit();
            this.pnlLine.SuspendLayout();
            this.pnlStars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStarGrey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homePadVMBindingSource)).BeginInit();
            this.deviceTableLayoutPanel.SuspendLayout();
            this.networkDeviceTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(211)))), ((int)(((byte)(239)))));
            this.lblDescription.Location = new System.Drawing.Point(35, 5);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(3);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Description:";
            // 
            // pictureStar
            // 
            this.pictureStar.BackColor = System.Drawing.Color.Transparent;
            this.pictureStar.BackgroundImage = global::AlveNix.Mellalio.Tray.Properties.Resources.star;
            this.pictureStar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureStar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureStar.Location = new System.Drawing.Point(9, 7);
            this.pictureStar.Name = "pictureStar";
            this.pictureStar.Size = new System.Drawing.Size(16, 16);
            this.pictureStar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureStar.TabIndex = 19;
            this.pictureStar.TabStop = false;
            this.pictureStar.Click += new System.EventHandler(this.pictureStar_Click);
            // 
            // lblDescriptionVal
            // 
            this.lblDescriptionVal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescriptionVal.AutoEllipsis = true;
            this.lblDescriptionVal.Location = new System.Drawing.Point(120, 5);
            this.lblDescriptionVal.Margin = new System.Windows.Forms.Padding(3);
            this.lblDescriptionVal.Name = "lblDescriptionVal";
            this.lblDescriptionVal.Size = new System.Drawing.Size(100, 20);
            this.lblDescriptionVal.TabIndex = 20;
            // 
            // pnlLine
            // 
            this.pnlLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(211)))), ((int)(((byte)(239)))));
            this.pnlLine.Controls.Add(this.pnlStars);
            this.pnlLine.Controls.Add(this.lblMellalioVersion);
            this.pnlLine.Controls.Add(this.btnRefreshAudit);
            this.pnlLine.Controls.Add(this.lblDescription);
            this.pnlLine.Controls.Add(this.lblDescriptionVal);
            this.pnlLine.Controls.Add(this.lblMellalioVersionVal);
            this.pnlLine.Location = new System.Drawing.Point(0, 27);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(513, 24);
            this.pnlLine.TabIndex = 26;
            // 
            // pnlStars
            // 
            this.pnlStars.BackColor = System.Drawing.Color.Transparent;
            this.pnlStars.Controls.Add(this.spinningProgressFavourite);
            this.pnlStars.Controls.Add(this.pictureStarGrey);
            this.pnlStars.Controls.Add(this.pictureStar);
            this.pnlStars.Location = new System.Drawing.Point(0, -3);
            this.pnlStars.Name = "pnlStars";
            this.pnlStars.Size = new System.Drawing.Size(34, 31);
            this.pnlStars.TabIndex = 54;
            // 
            // spinningProgressFavourite
            // 
            this.spinningProgressFavourite.BackColor = System.Drawing.Color.Transparent;
            this.spinningProgressFavourite.Enabled = false;
            this.spinningProgressFavourite.InactiveSegmentColour = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.spinningProgressFavourite.Location = new System.Drawing.Point(9, 7);
            this.spinningProgressFavourite.Name = "spinningProgressFavourite";
            this.spinningProgressFavourite.Size = new System.Drawing.Size(16, 16);
            this.spinningProgressFavourite.TabIndex = 55;
            this.spinningProgressFavourite.TransistionSegment = 1;
            // 
            // pictureStarGrey
            // 
            this.pictureStarGrey.BackColor = System.Drawing.Color.Transparent;
            this.pictureStarGrey.BackgroundImage = global::AlveNix.Mellalio.Tray.Properties.Resources.star;
            this.pictureStarGrey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureStarGrey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureStarGrey.Image = global::AlveNix.Mellalio.Tray.Properties.Resources.star_white;
            this.pictureStarGrey.Location = new System.Drawing.Point(9, 7);
            this.pictureStarGrey.Name = "pictureStarGrey";
            this.pictureStarGrey.Size = new System.Drawing.Size(16, 16);
            this.pictureStarGrey.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureStarGrey.TabIndex = 53;
            this.pictureStarGrey.TabStop = false;
            this.pictureStarGrey.Click += new System.EventHandler(this.pictureStarGrey_Click);
            // 
            // lblMellalioVersion
            // 
            this.lblMellalioVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMellalioVersion.AutoSize = true;
            this.lblMellalioVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(211)))), ((int)(((byte)(239)))));
            this.lblMellalioVersion.Location = new System.Drawing.Point(241, 5);
            this.lblMellalioVersion.Margin = new System.Windows.Forms.Padding(3);
            this.lblMellalioVersion.Name = "lblMellalioVersion";
            this.lblMellalioVersion.Size = new System.Drawing.Size(45, 13);
            this.lblMellalioVersion.TabIndex = 49;
            this.lblMellalioVersion.Text = "Version:";
            // 
            // btnRefreshAudit
            // 
            this.btnRefreshAudit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshAudit.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshAudit.BackgroundImage = global::AlveNix.Mellalio.Tray.Properties.Resources.refresh;
            this.btnRefreshAudit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRefreshAudit.Enabled = false;
            this.btnRefreshAudit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnRefreshAudit.FlatAppearance.BorderSize = 0;
            this.btnRefreshAudit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshAudit.Location = new System.Drawing.Point(475, 0);
            this.btnRefreshAudit.Name = "btnRefreshAudit";
            this.btnRefreshAudit.Size = new System.Drawing.Size(24, 24);
            this.btnRefreshAudit.TabIndex = 52;
            this.btnRefreshAudit.UseVisualStyleBackColor = false;
            this.btnRefreshAudit.Click += new System.EventHandler(this.btnRefreshAudit_Click);
            // 
            // lblMellalioVersionVal
            // 
            this.lblMellalioVersionVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMellalioVersionVal.AutoEllipsis = true;
            this.lblMellalioVersionVal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(211)))), ((int)(((byte)(239)))));
            this.lblMellalioVersionVal.Location = new System.Drawing.Point(296, 5);
            this.lblMellalioVersionVal.Margin = new System.Windows.Forms.Padding(3);
            this.lblMellalioVersionVal.Name = "lblMellalioVersionVal";
            this.lblMellalioVersionVal.Size = new System.Drawing.Size(150, 20);
            this.lblMellalioVersionVal.TabIndex = 50;
            // 
            // homePadVMBindingSource
            // 
            this.homePadVMBindingSource.DataSource = typeof(AlveNix.Mellalio.Tray.ViewModels.HomePadVM);
            // 
            // spinningProgressBig
            // 
            this.spinningProgressBig.BackColor = System.Drawing.Color.Transparent;
            this.spinningProgressBig.BehindTransistionSegmentIsActive = false;
            this.spinningProgressBig.Enabled = false;
            this.spinningProgressBig.InactiveSegmentColour = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.spinningProgressBig.Location = new System.Drawing.Point(147, 139);
            this.spinningProgressBig.Name = "spinningProgressBig";
            this.spinningProgressBig.Size = new System.Drawing.Size(80, 80);
            this.spinningProgressBig.TabIndex = 47;
            this.spinningProgressBig.TransistionSegment = 11;
            // 
            // toolTipRto
            // 
            this.toolTipRto.ToolTipTitle = "Remote Support";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "computer_available.png");
            // 
            // deviceTableLayoutPanel
            // 
            this.deviceTableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.deviceTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.deviceTableLayoutPanel.ColumnCount = 2;
            this.deviceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.deviceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.deviceTableLayoutPanel.Controls.Add(this.deviceAuditControl, 0, 0);
            this.deviceTableLayoutPanel.Location = new System.Drawing.Point(0, 57);
            this.deviceTableLayoutPanel.MinimumSize = new System.Drawing.Size(200, 0);
            this.deviceTableLayoutPanel.Name = "deviceTableLayoutPanel";
            this.deviceTableLayoutPanel.RowCount = 1;
            this.deviceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 425F));
            this.deviceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 425F));
            this.deviceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 425F));
            this.deviceTableLayoutPanel.Size = new System.Drawing.Size(513, 425);
            this.deviceTableLayoutPanel.TabIndex = 75;
            // 
            // deviceAuditControl
            // 
            this.deviceAuditControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.deviceAuditControl.AutoSize = true;
            this.deviceAuditControl.BackColor = System.Drawing.Color.White;
            this.deviceTableLayoutPanel.SetColumnSpan(this.deviceAuditControl, 2);
            this.deviceAuditControl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceAuditControl.Location = new System.Drawing.Point(26, 0);
            this.deviceAuditControl.Margin = new System.Windows.Forms.Padding(26, 0, 0, 0);
            this.deviceAuditControl.Name = "deviceAuditControl";
            this.deviceAuditControl.Size = new System.Drawing.Size(487, 425);
            this.deviceAuditControl.TabIndex = 0;
            //
            // networkDeviceTableLayoutPanel
            //
            this.networkDeviceTableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.networkDeviceTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.networkDeviceTableLayoutPanel.ColumnCount = 2;
            this.networkDeviceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.networkDeviceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.networkDeviceTableLayoutPanel.Controls.Add(this.networkDeviceAuditControl, 0, 0);
            this.networkDeviceTableLayoutPanel.Location = new System.Drawing.Point(0, 57);
            this.networkDeviceTableLayoutPanel.Name = "networkDeviceTableLayoutPanel";
            this.networkDeviceTableLayoutPanel.RowCount = 1;
            this.networkDeviceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.networkDeviceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 425F));
            this.networkDeviceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 425F));
            this.networkDeviceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 425F));
            this.networkDeviceTableLayoutPanel.Size = new System.Drawing.Size(513, 425);
            this.networkDeviceTableLayoutPanel.TabIndex = 76;
            // 
            // networkDeviceAuditControl
            //
            this.networkDeviceAuditControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.networkDeviceAuditControl.AutoSize = true;
            this.networkDeviceAuditControl.BackColor = System.Drawing.Color.White;
            this.networkDeviceTableLayoutPanel.SetColumnSpan(this.networkDeviceAuditControl, 2);
            this.networkDeviceAuditControl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.networkDeviceAuditControl.Location = new System.Drawing.Point(26, 0);
            this.networkDeviceAuditControl.Margin = new System.Windows.Forms.Padding(26, 0, 0, 0);
            this.networkDeviceAuditControl.Name = "networkDeviceAuditControl";
            this.networkDeviceAuditControl.Size = new System.Drawing.Size(487, 425);
            this.networkDeviceAuditControl.TabIndex = 0;
            //
            // RemoteHomeContent
            // 
            this.AllowEndUserDocking = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(513, 486);
            this.CloseButton = false;
            this.Controls.Add(this.networkDeviceTableLayoutPanel);
            this.Controls.Add(this.spinningProgressBig);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.deviceTableLayoutPanel);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Name = "RemoteHomeContent";
            this.Text = "Summary";
            this.Resize += new System.EventHandler(this.RemoteHomeContent_Resize);
            this.Controls.SetChildIndex(this.deviceTableLayoutPanel, 0);
            this.Controls.SetChildIndex(this.pnlLine, 0);
            this.Controls.SetChildIndex(this.spinningProgressBig, 0);
            this.Controls.SetChildIndex(this.networkDeviceTableLayoutPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStar)).EndInit();
            this.pnlLine.ResumeLayout(false);
            this.pnlLine.PerformLayout();
            this.pnlStars.ResumeLayout(false);
            this.pnlStars.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStarGrey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homePadVMBindingSource)).EndInit();
            this.deviceTableLayoutPanel.ResumeLayout(false);
            this.deviceTableLayoutPanel.PerformLayout();
            this.networkDeviceTableLayoutPanel.ResumeLayout(false);
            this.networkDeviceTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
