using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class EventLogTests
    {
        private readonly EventLogContent _pad;
        private readonly ListBox _logs;
        private readonly ListView _entries;

        public EventLogTests()
        {
            Ui.Start();
            _pad = Ui.Open<EventLogContent>("ACCOUNTS-PC", new RemoteToolActivatedArgs(RemoteTools.EventLog));
            _logs = Ui.Run(() => Ui.Find<ListBox>(_pad, "lstLogs"));
            _entries = Ui.Run(() => Ui.Find<ListView>(_pad, "lvEntries"));
            Ui.WaitFor(() => _logs.Items.Count == 3);
        }

        private string[] Sources()
        {
            return Ui.Run(() => _entries.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray());
        }

        [Fact]
        public void ListsTheLogsAndEachChosenLogsEntriesNewestFirst()
        {
            Assert.Equal(new[] { "Application", "System", "Security" }, Ui.Run(() => _logs.Items.Cast<string>().ToArray()));
            Ui.Run(() => { _logs.SelectedItem = "Application"; });
            Ui.WaitFor(() => _entries.Items.Count == 3);
            Assert.Equal(new[] { "Outlook", "Application Error", "MsiInstaller" }, Sources());

            Ui.Run(() => { _logs.SelectedItem = "System"; });
            Ui.WaitFor(() => _entries.Items.Count == 2);
            Assert.Equal(new[] { "Disk", "EventLog" }, Sources());
        }

        [Fact]
        public void ALogTheAgentDoesNotHaveShowsTheError()
        {
            Ui.Run(() => _pad.ShowLog("Setup"));
            Ui.WaitFor(() => _pad.ErrorText != null);
            Assert.Equal("The event log Setup does not exist on ACCOUNTS-PC.", Ui.Run(() => _pad.ErrorText));
        }
    }
}
