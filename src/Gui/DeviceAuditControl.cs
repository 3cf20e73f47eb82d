using System.Collections.Generic;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// The audit of a desktop as a table of captions and values, then its custom fields.
    /// </summary>
    public partial class DeviceAuditControl : UserControl
    {
        public DeviceAuditControl()
        {
            InitializeComponent();
        }

        public void DisplayDeviceInfo(string operatingSystem, string architecture, string serialNumber, string servicePack, string processor, string memory,
            string computerSystem, string domain, string manufacturer, string model, string profile, string lastKnownIp, List<string> networkInterfaces,
            string loggedOnUserInfo, string brokerHostName, bool hasBrokerHost, string nodeScore, bool networkMonitor)
        {
            tableInfo.SuspendLayout();
            tableInfo.Controls.Clear();
            tableInfo.RowCount = 0;
            AddRow("Operating system", operatingSystem + (string.IsNullOrEmpty(architecture) ? "" : " (" + architecture + ")"));
            AddRow("Service pack", servicePack);
            AddRow("Processor", processor);
            AddRow("Memory", memory);
            AddRow("Computer", computerSystem);
            AddRow("Domain", domain);
            AddRow("Manufacturer", manufacturer);
            AddRow("Model", model);
            AddRow("Serial number", serialNumber);
            AddRow("Profile", profile);
            AddRow("Last known IP", lastKnownIp);
            AddRow("Network", string.Join("\n", networkInterfaces));
            AddRow("User", loggedOnUserInfo);
            if (hasBrokerHost)
                AddRow("Broker", brokerHostName);
            AddRow("Node score", nodeScore);
            if (networkMonitor)
                AddRow("Role", "Network monitor");
            tableInfo.ResumeLayout();
        }

        public void DisplayCustomFields(Dictionary<string, string> customFields)
        {
            if (customFields == null) return;
            foreach (var field in customFields)
                AddRow(field.Key, field.Value);
        }

        private void AddRow(string caption, string value)
        {
            var row = tableInfo.RowCount++;
            tableInfo.Controls.Add(new Label { Text = caption, AutoSize = true, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) }, 0, row);
            tableInfo.Controls.Add(new Label { Name = "val" + caption.Replace(" ", ""), Text = value, AutoSize = true }, 1, row);
        }
    }
}
