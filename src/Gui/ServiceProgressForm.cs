using System.ServiceProcess;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// Shows that a service's status change is on its way to a device.
    /// </summary>
    internal partial class ServiceProgressForm : Form
    {
        public ServiceProgressForm(ServiceInfoData service, ServiceControllerStatus status, string hostName)
        {
            InitializeComponent();
            var action = status == ServiceControllerStatus.Running ? "Starting" : status == ServiceControllerStatus.Stopped ? "Stopping" : "Pausing";
            lblMessage.Text = string.Format("{0} {1} on {2}...", action, service.DisplayName, hostName);
        }

        public string Message
        {
            get { return lblMessage.Text; }
        }
    }
}
