using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;

namespace AlveNix.Mellalio.Tray.Gui.NetworkControl
{
    /// <summary>
    /// What is known of a network node: it has no agent, so there is no audit.
    /// </summary>
    public partial class NetworkDeviceAuditControl : UserControl
    {
        public NetworkDeviceAuditControl()
        {
            InitializeComponent();
        }

        public void DisplayNetworkDeviceInfo(string hostName, string profile, DeviceType deviceType, string ipAddress, List<string> networkInterfaces, DateTime auditTime, string domain, string agentVersion)
        {
            lblHostNameVal.Text = hostName;
            lblProfileVal.Text = profile;
            lblTypeVal.Text = deviceType.ToString();
            lblAddressVal.Text = ipAddress;
        }
    }
}
