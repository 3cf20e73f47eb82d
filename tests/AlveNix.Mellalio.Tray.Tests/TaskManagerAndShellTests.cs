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
                pad.Complete();
            });
            Ui.WaitFor(() => Ui.Find<TextBox>(pad, "txtCommand").Text == "cat report.txt");
        }
    }
}
