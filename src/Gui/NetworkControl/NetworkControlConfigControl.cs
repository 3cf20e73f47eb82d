using System;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent.NetworkControl;
using AlveNix.Mellalio.Tray.Core.NetworkControl;
using AlveNix.Mellalio.Tray.Views.NetworkControl;

namespace AlveNix.Mellalio.Tray.Gui.NetworkControl
{
    /// <summary>
    /// The settings of one network control tool: community and OID for SNMP, a count for ping.
    /// </summary>
    public partial class NetworkControlConfigControl : UserControl, INetworkControlConfigControl
    {
        private string _controlType;

        public NetworkControlConfigControl()
        {
            InitializeComponent();
        }

        public bool AutoOpenClient
        {
            get { return chkAutoOpenClient.Checked; }
        }

        public void ShowSettings(DeviceSettings s)
        {
            _controlType = s.Setting.ControlType;
            var ping = _controlType == "Ping";
            txtCommunity.Text = s.Setting.Community;
            txtOid.Text = s.Setting.Oid;
            numCount.Value = Math.Max(1, Math.Min(10, s.Setting.Count));
            txtCommunity.Enabled = txtOid.Enabled = !ping;
            numCount.Enabled = ping;
        }

        public ControlTypeSetting GetSettings()
        {
            return new ControlTypeSetting { ControlType = _controlType, Community = txtCommunity.Text, Oid = txtOid.Text, Count = (int)numCount.Value };
        }

        public void Start()
        {
            Enabled = false;
        }

        public void Stop()
        {
            Enabled = true;
        }

        /// <summary>
        /// Opens the client of a tunnel: a terminal for ssh and telnet, the browser for http.
        /// </summary>
        public void RunTunnelClient(ConnectUrl connectUrl, Action<string> log)
        {
            try
            {
                if (connectUrl.Type == "ssh")
                    NetworkControlUtility.LaunchSSHTunnelClient(connectUrl.Port, log);
                else if (connectUrl.Type == "telnet")
                    NetworkControlUtility.LaunchTelnetTunnelClient(connectUrl.Port, log);
                else
                    NetworkControlUtility.LaunchHTTPProxyTunnelClient(connectUrl.Url);
                log("The " + connectUrl.Type + " client is open.");
            }
            catch (Exception ex)
            {
                log(ex.Message);
            }
        }
    }
}
