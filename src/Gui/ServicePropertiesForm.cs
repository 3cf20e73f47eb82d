using System;
using System.ServiceProcess;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Interfaces;
using AlveNix.Mellalio.Tray.ViewModels;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// A service's properties: its status, which can be changed here, and its startup type,
    /// which is sent when the form is closed with OK.
    /// </summary>
    internal partial class ServicePropertiesForm : Form, IUserActivityNotifier
    {
        private ServiceInfoData _serviceInfoData;
        private readonly ServicesPadVM _servicesPadVM;

        public ServicePropertiesForm(ServiceInfoData serviceInfoData, ServicesPadVM servicesPadVM)
        {
            InitializeComponent();
            _servicesPadVM = servicesPadVM;
            ServiceInfoData = serviceInfoData;
            cmbStartupType.SelectedItem = serviceInfoData.StartMode;
            foreach (Control control in Controls) control.Click += (s, e) => UserActivityEvent?.Invoke(s, e);
        }

        public event EventHandler UserActivityEvent;
        public event EventHandler<ServiceStatusArgs> ServiceStatusChanged;
        public event EventHandler<ServicePropertyArgs> ServicePropertyChanged;

        /// <summary>
        /// The service as last reported; the buttons follow its status.
        /// </summary>
        public ServiceInfoData ServiceInfoData
        {
            get { return _serviceInfoData; }
            set
            {
                _serviceInfoData = value;
                lblServiceNameVal.Text = value.ServiceName;
                lblDisplayNameVal.Text = value.DisplayName;
                lblDescriptionVal.Text = value.Description;
                lblStatusVal.Text = value.Status.ToString();
                var enabled = value.StartMode != "Disabled";
                btnStart.Enabled = enabled && value.Status != ServiceControllerStatus.Running;
                btnStop.Enabled = enabled && value.CanStop && value.Status != ServiceControllerStatus.Stopped;
                btnPause.Enabled = enabled && value.CanPauseAndContinue && value.Status == ServiceControllerStatus.Running;
            }
        }

        private void ChangeStatus(ServiceControllerStatus status)
        {
            ServiceStatusChanged?.Invoke(this, new ServiceStatusArgs(status, _serviceInfoData));
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            ChangeStatus(ServiceControllerStatus.Running);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            ChangeStatus(ServiceControllerStatus.Stopped);
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            ChangeStatus(ServiceControllerStatus.Paused);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var startMode = (string)cmbStartupType.SelectedItem;
            if (startMode != null && startMode != _serviceInfoData.StartMode)
                ServicePropertyChanged?.Invoke(this, new ServicePropertyArgs(startMode, _serviceInfoData));
            Close();
        }
    }
}
