using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class TaskManagerAndShellTests
    {
        public TaskManagerAndShellTests()
        {
            Ui.Start();
        }

        [Fact]
        public void TheTaskManagerListsProcessesWithTheLoadAndEndsTheChosenOne()
        {
            using (var sleeper = Process.Start(new ProcessStartInfo("sleep", "600") { UseShellExecute = false }))
            {
                var pad = Ui.Open<TaskManagerContent>(Environment.MachineName, new RemoteToolActivatedArgs(RemoteTools.TaskManager));
                var list = Ui.Run(() => Ui.Find<ListView>(pad, "lvProcesses"));
                Func<ListViewItem> row = () => list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[1].Text == sleeper.Id.ToString());
                Ui.WaitFor(() => row() != null);
                Assert.Equal("sleep", Ui.Run(() => row().Text));
                Assert.StartsWith("CPU ", Ui.Run(() => Ui.Find<Label>(pad, "lblLoad").Text));

                Ui.Run(() =>
                {
                    row().Selected = true;
                    Ui.Find<Button>(pad, "btnEndProcess").PerformClick();
                });
                Assert.True(sleeper.WaitForExit(10000));
                Ui.WaitFor(() => row() == null);
            }
        }

        [Fact]
        public void ProcessesEndingWhileTheListIsReadLeaveTheOthersListed()
        {
            using (var churn = Process.Start(new ProcessStartInfo("sh", "-c 'while true; do /bin/true; done'") { UseShellExecute = false }))
            {
                try
                {
                    var pad = Ui.Open<TaskManagerContent>(Environment.MachineName, new RemoteToolActivatedArgs(RemoteTools.TaskManager));
                    var list = Ui.Run(() => Ui.Find<ListView>(pad, "lvProcesses"));
                    for (var reading = 0; reading < 5; reading++)
                    {
                        Ui.Run(() => list.Items.Clear());
                        Ui.WaitFor(() => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == churn.Id.ToString()), 10);
                    }
                    Assert.Null(Ui.Run(() => pad.ErrorText));
                }
                finally
                {
                    churn.Kill();
                }
            }
        }

        [Fact]
        public void TheListKeepsItsScrollAcrossARefresh()
        {
            var sleepers = Enumerable.Range(0, 60).Select(n => Process.Start(new ProcessStartInfo("sleep", "600") { UseShellExecute = false })).ToList();
            try
            {
                var pad = Ui.Open<TaskManagerContent>(Environment.MachineName, new RemoteToolActivatedArgs(RemoteTools.TaskManager));
                var list = Ui.Run(() => Ui.Find<ListView>(pad, "lvProcesses"));
                Ui.WaitFor(() => list.Items.Count > 60);
                var shown = Ui.Run(() =>
                {
                    list.TopItem = list.Items[list.Items.Count - 20];
                    return list.TopItem;
                });
                // The next reading (every two seconds) fills the list with new rows.
                Ui.WaitFor(() => list.Items.Count > 60 && !list.Items.Contains(shown), 10);
                Assert.Equal(shown.SubItems[1].Text, Ui.Run(() => list.TopItem.SubItems[1].Text));
            }
            finally
            {
                foreach (var sleeper in sleepers) sleeper.Kill();
            }
        }

        [Fact]
        public void TheShellRunsCommandsInItsFolderAndCompletesNames()
        {
            var pad = Ui.Open<CmdShellContent>("ACCOUNTS-PC", new RemoteToolActivatedArgs(RemoteTools.Command));
            Action<string, string> run = (command, expected) =>
            {
                Ui.Run(() => pad.Send(command));
                Ui.WaitFor(() => pad.Output.Contains("$ " + command + Environment.NewLine) && pad.Output.EndsWith(Environment.NewLine) && Ui.Find<TextBox>(pad, "txtCommand").Enabled);
                Assert.Contains(expected, Ui.Run(() => pad.Output));
            };
            run("echo hi", "$ echo hi" + Environment.NewLine + "hi");
            run("mkdir d && touch d/report.txt", "");
            run("cd d", "");
            run("pwd", "/d" + Environment.NewLine);
            run("nosuchcommand", "not found");

            Ui.Run(() =>
            {
                Ui.Find<TextBox>(pad, "txtCommand").Text = "cat rep";
                Ui.Key(Ui.Find<TextBox>(pad, "txtCommand"), Keys.Tab);
            });
            Ui.WaitFor(() => Ui.Find<TextBox>(pad, "txtCommand").Text == "cat report.txt");
        }

        [Fact]
        public void AFailedCommandLeavesTheCommandLineUsable()
        {
            var pad = Ui.Open<CmdShellContent>("ACCOUNTS-PC", new RemoteToolActivatedArgs(RemoteTools.Command));
            var command = Ui.Run(() => Ui.Find<TextBox>(pad, "txtCommand"));
            Ui.Server.Execute("offline");
            Ui.Run(() =>
            {
                command.Text = "echo again";
                Ui.Key(command, Keys.Enter);
            });
            Ui.WaitFor(() => pad.ErrorText != null);
            Assert.True(Ui.Run(() => command.Enabled));
            Ui.Server.Execute("online");
            Ui.Run(() => Ui.Key(command, Keys.Enter));
            Ui.WaitFor(() => pad.Output.Contains("again") && command.Text == "");
            Assert.Null(Ui.Run(() => pad.ErrorText));
        }
    }
}
