/*
 * Shows the services of a remote device in a docked pane, with details of the selected service,
 * and turns the user's start, stop, pause, restart and properties requests into
 * ServiceStatusChanged and ServicePropertyChanged events. The presenter calls
 * DisplayServiceInformation either with a whole list, which rebuilds the rows, or with one
 * service, which refreshes its row. After each refresh, SetDisplay works out the enabled buttons,
 * menu items and help links from the selected row's Tag. Every status request goes through
 * DoServiceStatusChanged, which raises the event and then writes an activity entry on the device.
 * Restart is a stop followed by a start: a flag set before the stop is checked on the next
 * single-service refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using static AlveNix.Mellalio.Tray.ActivityTracking.ActivityLog;
using AlveNix.Mellalio.Tray.Common;
using AlveNix.Mellalio.Tray.Controls;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Properties;
using AlveNix.Mellalio.Tray.Util;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
	/// <summary>
	/// Implements IServicesPadView, so the presenter pushes service data and progress into it and
	/// listens for the two request events.
	/// </summary>
	internal class RemoteServicesContent : BaseContent, IServicesPadView
	{
		/// <summary>
		/// Holds the open properties dialog only while it is shown modally, so refreshes that
		/// arrive during that time can update it.
		/// </summary>
		private ServicePropertiesForm _servicePropertiesForm;
		/// <summary>
		/// Set by restart and cleared by the next single-service refresh, which then issues a start
		/// only if that refresh reports Stopped.
		/// </summary>
		private bool _startService;
	    /// <summary>
	    /// Same object handed to the base class; its Device supplies the host name for progress and
	    /// the activity tracker for logging.
	    /// </summary>
	    private DeviceWorkPadVM _deviceWorkPad;
		/// <summary>
		/// Holds the window opened by the last DisplayProgress(true) call until a
		/// DisplayProgress(false) call disposes it.
		/// </summary>
		private ServiceProgressForm _progress;


		public RemoteServicesContent(DeviceWorkPadVM deviceWorkPad, DockPanel dockPanel)
			: base(deviceWorkPad, dockPanel)
		{
			InitializeComponent();
		    _deviceWorkPad = deviceWorkPad;

            lblDisplayName.Font = new Font(LookAndFeel.UIFont, FontStyle.Bold);
            Icon = Icon.FromHandle(Resources.service.GetHicon());
            Text = Resources.tools_services;
            Description = Text;

            // Each localized string falls back to the designer text when the resource is null.
            columnName.Text = Resources.services_col_name ?? columnName.Text;
            columnDescription.Text = Resources.services_col_description ?? columnDescription.Text;
            columnStatus.Text = Resources.services_col_status ?? columnStatus.Text;

		    startToolStripMenuItem.Text = Resources.services_menu_start ?? startToolStripMenuItem.Text;
		    stopToolStripMenuItem.Text = Resources.services_menu_stop ?? stopToolStripMenuItem.Text;
            pauseToolStripMenuItem.Text = Resources.services_menu_pause ?? pauseToolStripMenuItem.Text;
            restartToolStripMenuItem.Text = Resources.services_menu_restart ?? restartToolStripMenuItem.Text;
		    propertiesToolStripMenuItem.Text = Resources.services_menu_properties ?? propertiesToolStripMenuItem.Text;

            linklblReStart.Text = Resources.services_link_restart ?? linklblReStart.Text;
            linklblPause.Text = Resources.services_link_pause ?? linklblPause.Text;
            linklblStop.Text = Resources.services_link_stop ?? linklblStop.Text;
            linklblStart.Text = Resources.services_link_start ?? linklblStart.Text;

            lblDescHeader.Text = Resources.services_lbl_description ?? lblDescHeader.Text;

            var optionsBackColor = Color.White;
            var optionsForeColor = AEMUIHelper.DarkGreyMenuItemsTextColor;

            AEMUIHelper.SetOptionsOnToolStripMenuItems(startToolStripMenuItem, optionsBackColor, optionsForeColor);
            AEMUIHelper.SetOptionsOnToolStripMenuItems(stopToolStripMenuItem, optionsBackColor, optionsForeColor);
            AEMUIHelper.SetOptionsOnToolStripMenuItems(restartToolStripMenuItem, optionsBackColor, optionsForeColor);
            AEMUIHelper.SetOptionsOnToolStripMenuItems(propertiesToolStripMenuItem, optionsBackColor, optionsForeColor);
            AEMUIHelper.SetOptionsOnToolStripMenuItems(pauseToolStripMenuItem, optionsBackColor, optionsForeColor);
		    toolStripSeparator1.BackColor = optionsBackColor;

            contextMenuStrip.Renderer = new AEMUIHelper.AEMRenderer();
            
            
            
            //Set flat appearance with custom border color to the following buttons: btnPauseService, btnPropertyEdit, btnRestartService, btnStartService, btnStopService
            AEMUIHelper.SetFlatAppearance(new Button[]{btnPauseService, btnPropertyEdit, btnRestartService, btnStartService, btnStopService}, Color.FromArgb(0, 255, 255, 255), 0);

		    servicesTooltip.SetToolTip(btnPauseService, Resources.services__btn_pause ?? btnPauseService.Text);
		    servicesTooltip.SetToolTip(btnPropertyEdit, Resources.services_btn_properties ?? btnPropertyEdit.Text);
		    servicesTooltip.SetToolTip(btnRestartService, Resources.services__btn_restart ?? btnRestartService.Text);
		    servicesTooltip.SetToolTip(btnStartService, Resources.services_btn_start ?? btnStartService.Text);
		    servicesTooltip.SetToolTip(btnStopService, Resources.services_btn_stop ?? btnStopService.Text);

		    // These handlers are added on top of the designer's handlers, so each interaction also
		    // reaches OnUserActivity.
		    btnPauseService.Click += OnUserActivity;
		    btnRestartService.Click += OnUserActivity;
		    btnStartService.Click += OnUserActivity;
		    btnStopService.Click += OnUserActivity;
		    btnPropertyEdit.Click += OnUserActivity;
		    listViewServices.SelectedIndexChanged += OnUserActivity;
            listViewServices.ItemActivate += OnUserActivity;
		    listViewServices.ColumnClick += OnUserActivity;
		    contextMenuStrip.Opened += OnUserActivity;
		    
		}

	    /// <summary>
	    /// Hides the help links and disables every action. Passing true also disables Properties,
	    /// which is done while a request is pending or the list is rebuilt; passing false keeps
	    /// Properties usable.
	    /// </summary>
	    private void DisableButtons(bool includingPropertyBtn)
		{
			btnStartService.Enabled = false;
			btnStopService.Enabled = false;
			btnPauseService.Enabled = false;
			btnRestartService.Enabled = false;
			tableLinks.Visible = false;

			startToolStripMenuItem.Enabled = false;
			stopToolStripMenuItem.Enabled = false;
			pauseToolStripMenuItem.Enabled = false;
			restartToolStripMenuItem.Enabled = false;
			propertiesToolStripMenuItem.Enabled = !includingPropertyBtn;

			btnPropertyEdit.Enabled = !includingPropertyBtn;
		}


	    private void listViewServices_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetDisplay();
		}

		/// <summary>
		/// Does nothing when no row is selected, so the controls keep whatever state they had
		/// before.
		/// </summary>
		private void SetDisplay()
		{
			if (listViewServices.SelectedItems.Count > 0)
			{
				var serviceInfoData = (ServiceInfoData)listViewServices.SelectedItems[0].Tag;

				lblDisplayName.Text = serviceInfoData.DisplayName;
				lblDescription.Text = serviceInfoData.Description;
				lblDescHeader.Visible = !string.IsNullOrEmpty(serviceInfoData.Description);

				// Compares against the localized start-mode text; a disabled service keeps only
				// Properties enabled.
				if (serviceInfoData.StartMode == (Resources.services_startuptype_disabled ?? "Disabled"))
				{
					DisableButtons(false);
				}
				else
				{
					// Start also resumes a paused service, so it is enabled for both Stopped and
					// Paused.
					btnStartService.Enabled =
						(serviceInfoData.Status == System.ServiceProcess.ServiceControllerStatus.Stopped) ||
						(serviceInfoData.Status == System.ServiceProcess.ServiceControllerStatus.Paused);

					btnStopService.Enabled = serviceInfoData.CanStop;
					// A running service with CanStop and CanPauseAndContinue both true gets Stop,
					// Pause and Restart, but not Start.
					btnPauseService.Enabled = (serviceInfoData.CanPauseAndContinue) &&
					                          (serviceInfoData.Status == System.ServiceProcess.ServiceControllerStatus.Running) &&
					                          (serviceInfoData.CanStop);
					btnRestartService.Enabled = (serviceInfoData.CanStop) && (serviceInfoData.Status == System.ServiceProcess.ServiceControllerStatus.Running);
					btnPropertyEdit.Enabled = true;


					linklblStart.Visible = btnStartService.Enabled;
					linklblStop.Visible = btnStopService.Enabled;
					linklblPause.Visible = btnPauseService.Enabled;
					linklblReStart.Visible = btnRestartService.Enabled;

					// The context menu items copy the toolbar button state, so every entry point
					// offers the same actions.
					startToolStripMenuItem.Enabled = btnStartService.Enabled;
					stopToolStripMenuItem.Enabled = btnStopService.Enabled;
					pauseToolStripMenuItem.Enabled = btnPauseService.Enabled;
					restartToolStripMenuItem.Enabled = btnRestartService.Enabled;
					propertiesToolStripMenuItem.Enabled = true;

					// Clearing and re-adding packs the visible links into consecutive rows from 0.
					// For a running service that can be stopped and paused, Stop goes in row 0,
					// Pause in row 1 and Restart in row 2.
					tableLinks.Visible = true;
					tableLinks.Controls.Clear();
					var rowcount = 0;
					if (linklblStart.Visible)
					{
						tableLinks.Controls.Add(linklblStart, 0, rowcount);
						rowcount++;
					}
					if (linklblStop.Visible)
					{
						tableLinks.Controls.Add(linklblStop, 0, rowcount);
						rowcount++;
					}
					if (linklblPause.Visible)
					{
						tableLinks.Controls.Add(linklblPause, 0, rowcount);
						rowcount++;
					}
					if (linklblReStart.Visible)
					{
						tableLinks.Controls.Add(linklblReStart, 0, rowcount);
						rowcount++;
					}
				}
			}
		}

		private void listViewServices_ItemActivate(object sender, EventArgs e)
		{
			ShowPropertyDialog();
		}

		/// <summary>
		/// The dialog is modal. Its events are forwarded as this view's events with the serviceInfo
		/// captured when it opened. The field is cleared after close, so later refreshes skip the
		/// dialog.
		/// </summary>
		private void ShowPropertyDialog()
		{
			if (listViewServices.SelectedItems.Count > 0)
			{
				var serviceInfo = (ServiceInfoData)listViewServices.SelectedItems[0].Tag;

				_servicePropertiesForm = new ServicePropertiesForm(serviceInfo, (ServicesPadVM)_deviceWorkPad);
				_servicePropertiesForm.UserActivityEvent += OnUserActivity;
				_servicePropertiesForm.ServiceStatusChanged += (s, e) => DoServiceStatusChanged(e.Status, serviceInfo);
				_servicePropertiesForm.ServicePropertyChanged += (s, e) => DoServicePropertyChanged(e.Property, serviceInfo);
				_servicePropertiesForm.ShowDialog();
				_servicePropertiesForm.Dispose();
				_servicePropertiesForm = null;
			}
		}

		/// <summary>
		/// Shared by the toolbar button, the menu item, the help link and the second half of
		/// restart. It uses the selected row and does nothing without one.
		/// </summary>
		private void btnStartService_Click(object sender, EventArgs e)
		{
			if (listViewServices.SelectedItems.Count > 0)
			{
				var serviceInfoData = (ServiceInfoData)listViewServices.SelectedItems[0].Tag;

				// Actions stay disabled until a refresh or Error runs SetDisplay again.
				DisableButtons(true);

				DoServiceStatusChanged(System.ServiceProcess.ServiceControllerStatus.Running, serviceInfoData);
			}

		}

		private void btnStopService_Click(object sender, EventArgs e)
		{
			if (listViewServices.SelectedItems.Count > 0)
			{
				var serviceInfoData = (ServiceInfoData)listViewServices.SelectedItems[0].Tag;

				DisableButtons(true);

				DoServiceStatusChanged(System.ServiceProcess.ServiceControllerStatus.Stopped, serviceInfoData);
			}
		}

		private void btnPauseService_Click(object sender, EventArgs e)
		{
			if (listViewServices.SelectedItems.Count > 0)
			{
				var serviceInfoData = (ServiceInfoData)listViewServices.SelectedItems[0].Tag;

				DisableButtons(true);

				DoServiceStatusChanged(System.ServiceProcess.ServiceControllerStatus.Paused, serviceInfoData);
			}
		}

		/// <summary>
		/// The stop is raised now; the start follows in DisplayServiceInformation once a refresh
		/// reports Stopped.
		/// </summary>
		private void btnRestartService_Click(object sender, EventArgs e)
		{
			_startService = true;

			DisableButtons(true);

			btnStopService_Click(sender, e);
		}

		private void btnPropertyEdit_Click(object sender, EventArgs e)
		{
			ShowPropertyDialog();
		}

		/// <summary>
		/// A click on a new column installs a fresh comparer, and assigning the sorter sorts the
		/// list. A repeat click on the same column flips the direction and re-sorts. With the
		/// comparer's starting direction, the first click on Name sorts Z to A and the second sorts
		/// A to Z.
		/// </summary>
		private void listViewServices_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (listViewServices.ListViewItemSorter == null || ((ListViewItemComparer)listViewServices.ListViewItemSorter).Column != e.Column)
			{
				listViewServices.ListViewItemSorter = new ListViewItemComparer(e.Column);
			}
			else
			{
				((ListViewItemComparer)listViewServices.ListViewItemSorter).ReverseOrder();
				listViewServices.Sort();
			}
		}

		/// <summary>
		/// Exactly one item is treated as a refresh of an existing row; any other count, zero
		/// included, rebuilds the list.
		/// </summary>
		public void DisplayServiceInformation(IEnumerable<ServiceInfoData> serviceInfoData)
		{
			if (serviceInfoData.Count() == 1)
			{
				// this is a refresh of the service due to status change or property change
				// so located the service in the collection and update the ui.
				var serviceInfo = serviceInfoData.First();
				foreach (ListViewItem listItem in listViewServices.Items)
				{
					// Rows are matched by ServiceName. If nothing matches, no row changes, but
					// SetDisplay still runs.
					if (((ServiceInfoData)listItem.Tag).ServiceName == serviceInfo.ServiceName)
					{
						listItem.Tag = serviceInfo;
						listItem.Text = serviceInfo.DisplayName;
						// SubItems[0] is the item's own text, so this sets the same value as the
						// line above.
						listItem.SubItems[0].Text = serviceInfo.DisplayName;
						listItem.SubItems[1].Text = serviceInfo.Description;
						listItem.SubItems[2].Text = serviceInfo.Status.ToString();
						listItem.SubItems[3].Text = serviceInfo.StartMode;

						if (_servicePropertiesForm != null)
						{
							_servicePropertiesForm.ServiceInfoData = serviceInfo;
						}

						break;
					}
				}

				// Works out the actions again from the refreshed Tag of the selected row.
				SetDisplay();

				// The flag is cleared on the first single refresh whatever it reports. Any status
				// other than Stopped, such as StopPending, ends the restart without a start.
				if (_startService)
				{
					_startService = false;
					if (serviceInfo.Status == System.ServiceProcess.ServiceControllerStatus.Stopped)
					{
						btnStartService_Click(this, new EventArgs());
					}
				}
			}
			else
			{
				// Rebuilding drops the selection, so every action including Properties is
				// disabled. BeginUpdate and EndUpdate hold back repainting while rows are added in
				// column order.
				DisableButtons(true);
				listViewServices.BeginUpdate();
				listViewServices.Items.Clear();
				foreach (var serviceInfo in serviceInfoData)
				{
					var listViewItem = new ListViewItem(new string[] { serviceInfo.DisplayName, serviceInfo.Description, serviceInfo.Status.ToString(), serviceInfo.StartMode });
					listViewItem.ImageIndex = 0;
					listViewItem.Tag = serviceInfo;
					listViewServices.Items.Add(listViewItem);
				}
				listViewServices.EndUpdate();
			}
		}


		/// <summary>
		/// true opens a modeless progress window naming the device's host; false disposes the
		/// window opened last.
		/// </summary>
		public void DisplayProgress(bool visible, ServiceInfoData service, System.ServiceProcess.ServiceControllerStatus status)
		{
			if (visible)
			{
			    _progress = new ServiceProgressForm(service, status, _deviceWorkPad.Device.HostName);
                _progress.Show();
			}
			else
			{
				_progress.Dispose();
			}
		}


		public event EventHandler<ServiceStatusArgs> ServiceStatusChanged;
		private void DoServiceStatusChanged(System.ServiceProcess.ServiceControllerStatus status, ServiceInfoData service)
		{
			// Copying to a local means a handler removed between the check and the call cannot
			// turn the call into a null invoke.
			EventHandler<ServiceStatusArgs> handler = ServiceStatusChanged;
			if (handler != null)
			{
				handler(this, new ServiceStatusArgs(status, service));
			}

		    // Logs the requested status after the handlers return, whether or not any handler is
		    // attached.
		    LogActivity(status, service);
		}

		public event EventHandler<ServicePropertyArgs> ServicePropertyChanged;
		private void DoServicePropertyChanged(string property, ServiceInfoData service)
		{
			EventHandler<ServicePropertyArgs> handler = ServicePropertyChanged;
			if (handler != null)
			{
				handler(this, new ServicePropertyArgs(property, service));
			}
		}

	    /// <summary>
	    /// Writes an entry only for Running, Stopped and Paused; other statuses are ignored. The
	    /// format gets the current time as argument 0 and the service name as argument 1, using
	    /// invariant culture.
	    /// </summary>
	    private void LogActivity(System.ServiceProcess.ServiceControllerStatus status, ServiceInfoData service)
	    {
	        switch (status)
	        {
	            case System.ServiceProcess.ServiceControllerStatus.Running:
                    _deviceWorkPad.Device.ActivityTracker.AddActivity(ActivityLogType.Services, string.Format(System.Globalization.CultureInfo.InvariantCulture, AlveNix.Mellalio.Tray.Properties.Resources.activity_tracking_services_service_started, DateTime.Now, service.ServiceName));	                
	                break;
                case System.ServiceProcess.ServiceControllerStatus.Stopped:
                    _deviceWorkPad.Device.ActivityTracker.AddActivity(ActivityLogType.Services, string.Format(System.Globalization.CultureInfo.InvariantCulture, AlveNix.Mellalio.Tray.Properties.Resources.activity_tracking_services_service_stopped, DateTime.Now, service.ServiceName));
	                break;
                case System.ServiceProcess.ServiceControllerStatus.Paused:
                    _deviceWorkPad.Device.ActivityTracker.AddActivity(ActivityLogType.Services, string.Format(System.Globalization.CultureInfo.InvariantCulture, AlveNix.Mellalio.Tray.Properties.Resources.activity_tracking_services_service_paused, DateTime.Now, service.ServiceName));
	                break;
	        }
	    }

		/// <summary>
		/// Runs SetDisplay first so that actions disabled for a failed request come back before the
		/// base class handles the message. This is skipped once disposed, so disposed controls are
		/// not touched.
		/// </summary>
		public override void Error(string message)
		{
			if (!IsDisposed)
			{
				SetDisplay();
			}

			base.Error(message);
		}

		#region " Windows Form Designer generated code "

		/// <summary>
		/// Container that owns the context menu, image list and tooltip; Dispose releases it.
		/// </summary>
		private IContainer components;
		private ListViewNF listViewServices;
		private ColumnHeader columnName;
		private ColumnHeader columnDescription;
		private ColumnHeader columnStatus;
		private ImageList imageList;
		private ColumnHeader columnStartupType;
		private FlowLayoutPanel pnlToolbar;
		private Panel pnlServiceHelp;
		private Label lblDisplayName;
		private Label lblDescHeader;
		private Label lblDescription;
		private AEMImageButton btnStartService;
		private AEMImageButton btnStopService;
		private AEMImageButton btnPauseService;
		private AEMImageButton btnRestartService;
		private AEMImageButton btnPropertyEdit;
		private TableLayoutPanel tableLinks;
		private LinkLabel linklblReStart;
		private LinkLabel linklblPause;
		private LinkLabel linklblStop;
		private LinkLabel linklblStart;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem startToolStripMenuItem;
		private ToolStripMenuItem stopToolStripMenuItem;
		private ToolStripMenuItem pauseToolStripMenuItem;
		private ToolStripMenuItem restartToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem propertiesToolStripMenuItem;
		private Panel pnlServicesListviewBorder;
		private ToolTip servicesTooltip;

		/// <summary>
		/// Releases the designer container before the base class disposes the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a toolbar docked top, a help panel docked left and the list filling the rest. The
		/// final SetChildIndex calls order the children so the fill panel is laid out after both
		/// side panels. Menu items and help links are wired to the same click handlers as the
		/// toolbar buttons.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteServicesContent));
            this.listViewServices = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.columnStartupType = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlToolbar = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPropertyEdit = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.btnRestartService = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.btnPauseService = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.btnStopService = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.btnStartService = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.pnlServiceHelp = new System.Windows.Forms.Panel();
            this.linklblReStart = new System.Windows.Forms.LinkLabel();
            this.linklblPause = new System.Windows.Forms.LinkLabel();
            this.linklblStop = new System.Windows.Forms.LinkLabel();
            this.linklblStart = new System.Windows.Forms.LinkLabel();
            this.tableLinks = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescHeader = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.pnlServicesListviewBorder = new System.Windows.Forms.Panel();
            this.servicesTooltip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.pnlServicesListviewBorder.SuspendLayout();
            this.pnlToolbar.SuspendLayout();
            this.pnlServiceHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlServicesListviewBorder
            // 
            this.pnlServicesListviewBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlServicesListviewBorder.Location = new System.Drawing.Point(162, 30);
            this.pnlServicesListviewBorder.Size = new System.Drawing.Size(376, 470);
			this.pnlServicesListviewBorder.Padding = new System.Windows.Forms.Padding(1);
			this.pnlServicesListviewBorder.BackColor = Color.FromArgb(223, 223, 223);
            this.pnlServicesListviewBorder.Controls.Add(this.listViewServices);
            // 
            // listViewServices
            // 
			this.listViewServices.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnDescription,
            this.columnStatus,
            this.columnStartupType});
			this.listViewServices.ContextMenuStrip = this.contextMenuStrip;
			this.listViewServices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewServices.FullRowSelect = true;
			this.listViewServices.HideSelection = false;
			this.listViewServices.Location = new System.Drawing.Point(1,1);
			this.listViewServices.MultiSelect = false;
			this.listViewServices.Name = "listViewServices";
			this.listViewServices.Size = new System.Drawing.Size(374, 468);
			this.listViewServices.SmallImageList = this.imageList;
			this.listViewServices.TabIndex = 0;
			this.listViewServices.UseCompatibleStateImageBehavior = false;
			this.listViewServices.View = System.Windows.Forms.View.Details;
            this.listViewServices.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewServices_ColumnClick);
            this.listViewServices.ItemActivate += new System.EventHandler(this.listViewServices_ItemActivate);
            this.listViewServices.SelectedIndexChanged += new System.EventHandler(this.listViewServices_SelectedIndexChanged);
			this.listViewServices.GridLines = true;
			this.listViewServices.ForeColor = Color.FromArgb(102, 102, 102);
			this.listViewServices.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			// 
			// columnName
			// 
            this.columnName.Text = "Name";
			this.columnName.Width = 160;
			// 
			// columnDescription
			// 
            this.columnDescription.Text = "Description";
			this.columnDescription.Width = 207;
			// 
			// columnStatus
			// 
            this.columnStatus.Text = "Status";
			// 
			// columnStartupType
			// 
            this.columnStartupType.Text = "Startup Type";
			this.columnStartupType.Width = 100;
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.restartToolStripMenuItem,
            this.toolStripSeparator1,
            this.propertiesToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(133, 120);
			this.contextMenuStrip.BackColor = Color.White;
			// 
			// startToolStripMenuItem
			// 
			this.startToolStripMenuItem.Name = "startToolStripMenuItem";
			this.startToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.btnStartService_Click);
			// 
			// stopToolStripMenuItem
			// 
			this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			this.stopToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.btnStopService_Click);
			// 
			// pauseToolStripMenuItem
			// 
			this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
			this.pauseToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.pauseToolStripMenuItem.Text = "Pause";
            this.pauseToolStripMenuItem.Click += new System.EventHandler(this.btnPauseService_Click);
			// 
			// restartToolStripMenuItem
			// 
			this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
			this.restartToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.restartToolStripMenuItem.Text = "Restart";
            this.restartToolStripMenuItem.Click += new System.EventHandler(this.btnRestartService_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(129, 6);
			// 
			// propertiesToolStripMenuItem
			// 
			this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
			this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.btnPropertyEdit_Click);
			// 
			// imageList
			// 
			this.imageList.Images.Add(AlveNix.Mellalio.Tray.Properties.Resources.services_grey);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "service.png");
			// 
			// pnlToolbar
			// 
			this.pnlToolbar.AutoSize = false;
            this.pnlToolbar.Controls.Add(this.btnStartService);
            this.pnlToolbar.Controls.Add(this.btnStopService);
            this.pnlToolbar.Controls.Add(this.btnPauseService);
            this.pnlToolbar.Controls.Add(this.btnRestartService);
            this.pnlToolbar.Controls.Add(this.btnPropertyEdit);
            this.pnlToolbar.Location = new System.Drawing.Point(0, 0);
			this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlToolbar.Name = "pnlToolbar";
			this.pnlToolbar.Padding = new System.Windows.Forms.Padding(2);
			this.pnlToolbar.Size = new System.Drawing.Size(538, 30);
			this.pnlToolbar.TabIndex = 11;
			this.pnlToolbar.BackColor = Color.White;

			// 
			// btnPropertyEdit
			// 
			this.btnPropertyEdit.AutoSize = true;
            this.btnPropertyEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPropertyEdit.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnPropertyEdit.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnPropertyEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPropertyEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnPropertyEdit.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnPropertyEdit.Enabled = false;
			this.btnPropertyEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPropertyEdit.Image = ((System.Drawing.Image)(AlveNix.Mellalio.Tray.Properties.Resources.propertyedit));
			this.btnPropertyEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPropertyEdit.Margin = new System.Windows.Forms.Padding(0);
			this.btnPropertyEdit.Name = "btnPropertyEdit";
            this.btnPropertyEdit.Size = new Size(76, 26);
			this.btnPropertyEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPropertyEdit.Click += new System.EventHandler(this.btnPropertyEdit_Click);
			// 
			// btnRestartService
			// 
			this.btnRestartService.AutoSize = true;
            this.btnRestartService.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnRestartService.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnRestartService.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnRestartService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRestartService.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnRestartService.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnRestartService.Enabled = false;
			this.btnRestartService.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRestartService.Image = ((System.Drawing.Image)(AlveNix.Mellalio.Tray.Properties.Resources.restart_grey));
			this.btnRestartService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRestartService.Margin = new System.Windows.Forms.Padding(0);
			this.btnRestartService.Name = "btnRestartService";
            this.btnRestartService.Size = new Size(101, 26);
			this.btnRestartService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRestartService.Click += new System.EventHandler(this.btnRestartService_Click);
			// 
			// btnPauseService
			// 
			this.btnPauseService.AutoSize = true;
            this.btnPauseService.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPauseService.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnPauseService.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnPauseService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPauseService.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnPauseService.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnPauseService.Enabled = false;
			this.btnPauseService.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPauseService.Image = ((System.Drawing.Image)(AlveNix.Mellalio.Tray.Properties.Resources.pause));
			this.btnPauseService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPauseService.Margin = new System.Windows.Forms.Padding(0);
			this.btnPauseService.Name = "btnPauseService";
            this.btnPauseService.Size = new Size(94, 26);
			this.btnPauseService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPauseService.Click += new System.EventHandler(this.btnPauseService_Click);
			// 
			// btnStopService
			// 
			this.btnStopService.AutoSize = true;
            this.btnStopService.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnStopService.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnStopService.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnStopService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStopService.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnStopService.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnStopService.Enabled = false;
			this.btnStopService.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnStopService.Image = ((System.Drawing.Image)(AlveNix.Mellalio.Tray.Properties.Resources.stop));
			this.btnStopService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStopService.Margin = new System.Windows.Forms.Padding(0);
			this.btnStopService.Name = "btnStopService";
            this.btnStopService.Size = new Size(87, 26);
			this.btnStopService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStopService.Click += new System.EventHandler(this.btnStopService_Click);
			// 
			// btnStartService
			// 
			this.btnStartService.AutoSize = true;
            this.btnStartService.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnStartService.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnStartService.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnStartService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStartService.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnStartService.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnStartService.Enabled = false;
			this.btnStartService.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnStartService.Image = ((System.Drawing.Image)(AlveNix.Mellalio.Tray.Properties.Resources.play));
			this.btnStartService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStartService.Margin = new System.Windows.Forms.Padding(0);
			this.btnStartService.Name = "btnStartService";
            this.btnStartService.Size = new Size(89, 26);
			this.btnStartService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStartService.Click += new System.EventHandler(this.btnStartService_Click);
			// 
			// pnlServiceHelp
			// 
			this.pnlServiceHelp.BackColor = Color.White;
			this.pnlServiceHelp.Controls.Add(this.linklblReStart);
			this.pnlServiceHelp.Controls.Add(this.linklblPause);
			this.pnlServiceHelp.Controls.Add(this.linklblStop);
			this.pnlServiceHelp.Controls.Add(this.linklblStart);
			this.pnlServiceHelp.Controls.Add(this.tableLinks);
			this.pnlServiceHelp.Controls.Add(this.lblDescHeader);
			this.pnlServiceHelp.Controls.Add(this.lblDescription);
			this.pnlServiceHelp.Controls.Add(this.lblDisplayName);
			this.pnlServiceHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlServiceHelp.Location = new System.Drawing.Point(0, 30);
			this.pnlServiceHelp.Name = "pnlServiceHelp";
			this.pnlServiceHelp.Size = new System.Drawing.Size(162, 470);
			this.pnlServiceHelp.TabIndex = 12;
			// 
			// linklblReStart
			// 
			this.linklblReStart.AutoSize = true;
			this.linklblReStart.LinkArea = new System.Windows.Forms.LinkArea(0, 7);
			this.linklblReStart.Location = new System.Drawing.Point(47, 249);
			this.linklblReStart.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
			this.linklblReStart.Name = "linklblReStart";
			this.linklblReStart.Size = new System.Drawing.Size(98, 17);
			this.linklblReStart.TabIndex = 18;
			this.linklblReStart.TabStop = true;
			this.linklblReStart.Text = "Restart the service";
			this.linklblReStart.UseCompatibleTextRendering = true;
			this.linklblReStart.Visible = false;
            this.linklblReStart.Click += new System.EventHandler(this.btnRestartService_Click);
			this.linklblReStart.ForeColor = Color.FromArgb(55, 101, 151);
			this.linklblReStart.LinkColor = Color.FromArgb(55, 101, 151);

			// 
			// linklblPause
			// 
			this.linklblPause.AutoSize = true;
			this.linklblPause.LinkArea = new System.Windows.Forms.LinkArea(0, 5);
			this.linklblPause.Location = new System.Drawing.Point(47, 235);
			this.linklblPause.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
			this.linklblPause.Name = "linklblPause";
			this.linklblPause.Size = new System.Drawing.Size(94, 17);
			this.linklblPause.TabIndex = 17;
			this.linklblPause.TabStop = true;
			this.linklblPause.Text = "Pause the service";
			this.linklblPause.UseCompatibleTextRendering = true;
			this.linklblPause.Visible = false;
            this.linklblPause.Click += new System.EventHandler(this.btnPauseService_Click);
			this.linklblPause.ForeColor = Color.FromArgb(55, 101, 151);
			this.linklblPause.LinkColor = Color.FromArgb(55, 101, 151);
			
			// 
			// linklblStop
			// 
			this.linklblStop.AutoSize = true;
			this.linklblStop.LinkArea = new System.Windows.Forms.LinkArea(0, 5);
			this.linklblStop.Location = new System.Drawing.Point(47, 221);
			this.linklblStop.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
			this.linklblStop.Name = "linklblStop";
			this.linklblStop.Size = new System.Drawing.Size(85, 17);
			this.linklblStop.TabIndex = 16;
			this.linklblStop.TabStop = true;
			this.linklblStop.Text = "Stop the service";
			this.linklblStop.UseCompatibleTextRendering = true;
			this.linklblStop.Visible = false;
            this.linklblStop.Click += new System.EventHandler(this.btnStopService_Click);
			this.linklblStop.ForeColor = Color.FromArgb(55, 101, 151);
			this.linklblStop.LinkColor = Color.FromArgb(55, 101, 151);
			
			// 
			// linklblStart
			// 
			this.linklblStart.AutoSize = true;
			this.linklblStart.LinkArea = new System.Windows.Forms.LinkArea(0, 5);
			this.linklblStart.Location = new System.Drawing.Point(47, 207);
			this.linklblStart.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
			this.linklblStart.Name = "linklblStart";
			this.linklblStart.Size = new System.Drawing.Size(86, 17);
			this.linklblStart.TabIndex = 15;
			this.linklblStart.TabStop = true;
			this.linklblStart.Text = "Start the service";
			this.linklblStart.UseCompatibleTextRendering = true;
			this.linklblStart.Visible = false;
            this.linklblStart.Click += new System.EventHandler(this.btnStartService_Click);
			this.linklblStart.ForeColor = Color.FromArgb(55, 101, 151);
			this.linklblStart.LinkColor = Color.FromArgb(55, 101, 151);
			
			// 
			// tableLinks
			// 
			this.tableLinks.ColumnCount = 1;
			this.tableLinks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLinks.Location = new System.Drawing.Point(6, 62);
			this.tableLinks.Name = "tableLinks";
			this.tableLinks.RowCount = 1;
			this.tableLinks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
			this.tableLinks.Size = new System.Drawing.Size(150, 66);
			this.tableLinks.TabIndex = 14;
			// 
			// lblDescHeader
			// 
			this.lblDescHeader.AutoSize = true;
			this.lblDescHeader.Location = new System.Drawing.Point(6, 133);
			this.lblDescHeader.Name = "lblDescHeader";
			this.lblDescHeader.Size = new System.Drawing.Size(63, 13);
			this.lblDescHeader.TabIndex = 2;
			this.lblDescHeader.Text = "Description:";
			this.lblDescHeader.Visible = false;
			this.lblDescHeader.ForeColor = Color.FromArgb(102, 102, 102);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(7, 146);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(149, 266);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.ForeColor = Color.FromArgb(102, 102, 102);

			// 
			// lblDisplayName
			// 
			this.lblDisplayName.Location = new System.Drawing.Point(9, 4);
			this.lblDisplayName.Name = "lblDisplayName";
			this.lblDisplayName.Size = new System.Drawing.Size(147, 55);
			this.lblDisplayName.TabIndex = 0;
			this.lblDisplayName.ForeColor = Color.FromArgb(102, 102, 102);
			
			// 
			// RemoteServicesContent
			// 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new Size(538, 500);
            this.Controls.Add(this.pnlServicesListviewBorder);
			this.Controls.Add(this.pnlServiceHelp);
			this.Controls.Add(this.pnlToolbar);
			this.Name = "RemoteServicesContent";
			this.Controls.SetChildIndex(this.pnlToolbar, 0);
			this.Controls.SetChildIndex(this.pnlServiceHelp, 0);
			this.Controls.SetChildIndex(this.pnlServicesListviewBorder, 0);

            


			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
			this.pnlServiceHelp.ResumeLayout(false);
			this.pnlServiceHelp.PerformLayout();
            this.pnlServicesListviewBorder.ResumeLayout(false);
            this.pnlServicesListviewBorder.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Sorts rows by the text of one column using String.Compare. The direction starts
		/// descending because _order starts false.
		/// </summary>
		internal class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// Index into each item's SubItems, so it must be below the column count.
            /// </summary>
            private int col;
            /// <summary>
            /// false compares y against x (descending); true compares x against y (ascending).
            /// </summary>
            private bool _order;

            public ListViewItemComparer()
            {
                col = 0;
            }

            public ListViewItemComparer(int column)
            {
                col = column;
            }

            /// <summary>
            /// With _order false and texts "Alpha" and "Beta", this returns Compare("Beta",
            /// "Alpha"), which is positive, so "Beta" sorts first.
            /// </summary>
            public int Compare(object x, object y)
            {
                if (_order)
                {
                    return String.Compare(((ListViewItem) x).SubItems[col].Text, ((ListViewItem) y).SubItems[col].Text);
                }

                return String.Compare(((ListViewItem) y).SubItems[col].Text, ((ListViewItem) x).SubItems[col].Text);
            }

            /// <summary>
            /// Read by the column-click handler to tell a repeat click on the same column from a
            /// click on a new one.
            /// </summary>
            public int Column
            {
                get { return col; }
            }

            /// <summary>
            /// Only flips the direction; the caller must call Sort for the list to change.
            /// </summary>
            public void ReverseOrder()
            {
                _order = !_order;
            }
        }
	}
}
