using System;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using Microsoft.Win32;
using Xunit;

namespace AlveNix.Mellalio.Tray.Tests
{
    [Collection("UI")]
    public class RegistryTests : IDisposable
    {
        private readonly string _testKey = "TrayTests" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly RemoteRegistryContent _pad;
        private readonly TreeView _tree;
        private readonly ListView _list;

        public RegistryTests()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\" + _testKey + @"\Sample"))
            {
                key.SetValue("Greeting", "hello");
                key.SetValue("Count", 10, RegistryValueKind.DWord);
            }
            Ui.Start();
            _pad = Ui.Open<RemoteRegistryContent>(Environment.MachineName, new RemoteToolActivatedArgs(RemoteTools.RegistryBrowser));
            _tree = Ui.Run(() => Ui.Find<TreeView>(_pad, "tvTreeBrowser"));
            _list = Ui.Run(() => Ui.Find<ListView>(_pad, "lvTreeBrowser"));
            Ui.WaitFor(() => _tree.Nodes.Count == 5);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + _testKey, false);
        }

        private TreeNode Expand(TreeNodeCollection nodes, string name)
        {
            var node = Ui.Run(() => nodes.Cast<TreeNode>().Single(n => string.Equals(n.Text, name, StringComparison.OrdinalIgnoreCase)));
            Ui.Run(() => node.Expand());
            Ui.WaitFor(() => node.IsExpanded && node.Nodes.Count > 0 && node.Nodes[0].Text.Length > 0);
            return node;
        }

        /// <summary>
        /// Selects the key under HKEY_CURRENT_USER\Software\test key and waits for its values.
        /// </summary>
        private TreeNode Select(params string[] path)
        {
            var node = Expand(Expand(Expand(_tree.Nodes, "HKEY_CURRENT_USER").Nodes, "Software").Nodes, _testKey);
            foreach (var name in path)
                node = Ui.Run(() => node.Nodes.Cast<TreeNode>().Single(n => string.Equals(n.Text, name, StringComparison.OrdinalIgnoreCase)));
            Ui.Run(() => { _tree.SelectedNode = node; });
            Settle();
            return node;
        }

        /// <summary>
        /// Renames the node as the user does: edits its label and presses Enter.
        /// </summary>
        private void Rename(TreeNode node, string name)
        {
            Ui.Run(() =>
            {
                node.BeginEdit();
                _tree.Controls.OfType<TextBox>().Single().Text = name;
                node.EndEdit(false);
            });
        }

        /// <summary>
        /// Waits until the pad has the answers to what it asked for. (Answers may overtake each
        /// other, as they do for a person clicking faster than the agent answers.)
        /// </summary>
        private void Settle()
        {
            Ui.WaitFor(() => !Ui.Field<bool>(_pad, "_waitingForBrowseResponse"));
            System.Threading.Thread.Sleep(300);
            Ui.WaitFor(() => _tree.Enabled && !Ui.Field<bool>(_pad, "_waitingForBrowseResponse"));
        }

        private string[][] Rows()
        {
            return Ui.Run(() => _list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).OrderBy(r => r[0]).ToArray());
        }

        private void Menu(Control source, string item)
        {
            Ui.Run(() =>
            {
                // A right-click on the control opens the menu with the control as its source.
                var menu = Ui.Field<ContextMenuStrip>(_pad, "conMenMain");
                menu.GetType().GetMethod("SetSourceControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(menu, new object[] { source });
                Ui.Field<ToolStripMenuItem>(_pad, item).PerformClick();
            });
        }

        /// <summary>
        /// The test key's sub-keys (the registry keeps key names in lower case under Mono).
        /// </summary>
        private string[] Keys()
        {
            return TestKey().GetSubKeyNames().Select(n => n.ToLowerInvariant()).OrderBy(n => n).ToArray();
        }

        private RegistryKey TestKey(string sub = "")
        {
            return Registry.CurrentUser.OpenSubKey(@"Software\" + _testKey + sub);
        }

        [Fact]
        public void BrowsesHivesKeysAndValues()
        {
            Assert.Contains("HKEY_LOCAL_MACHINE", Ui.Run(() => _tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            Select("Sample");
            Assert.Equal(new[] { new[] { "Count", "DWord", "0x0000000A (10)" }, new[] { "Greeting", "String", "hello" } }, Rows());
        }

        [Fact]
        public void AddsRenamesModifiesAndDeletesKeysAndValues()
        {
            var parent = Select();
            Menu(_tree, "keyValueStripMenuItem");
            Ui.WaitFor(() => _tree.SelectedNode != null && _tree.SelectedNode.Text == "New Key #1");
            var added = Ui.Run(() => _tree.SelectedNode);
            Rename(added, "Renamed");
            Ui.WaitFor(() => added.Text == "Renamed");
            Settle();
            Assert.Equal(new[] { "renamed", "sample" }, Keys());

            Menu(_tree, "stringValueToolStripMenuItem");
            Menu(_tree, "dWORD32bitValueToolStripMenuItem");
            Ui.WaitFor(() => _list.Items.Count == 2);

            // Modify the string through the edit dialog.
            Ui.Run(() =>
            {
                Ui.WhenOpen<RegistryItemEditForm>(form =>
                {
                    form.txtValue.Text = "changed";
                    form.btnOK.PerformClick();
                });
                _list.Items.Cast<ListViewItem>().Single(i => i.Text == "New Value #1").Selected = true;
                Ui.Raise(_pad, "lvTreeBrowser_ItemActivate", EventArgs.Empty);
            });
            Ui.WaitFor(() => Rows().Any(r => r[2] == "changed"));
            Assert.Equal("changed", TestKey(@"\Renamed").GetValue("New Value #1"));

            var dword = Ui.Run(() => _list.Items.Cast<ListViewItem>().Single(i => i.Text == "New Value #2"));
            Ui.Run(() => Ui.Raise(_pad, "lvTreeBrowser_AfterLabelEdit", new LabelEditEventArgs(dword.Index, "Number")));
            Ui.WaitFor(() => dword.Text == "Number");
            Assert.Equal(RegistryValueKind.DWord, TestKey(@"\Renamed").GetValueKind("Number"));

            Ui.Run(() => { _list.SelectedItems.Clear(); dword.Selected = true; });
            Menu(_list, "deleteToolStripMenuItem");
            Ui.WaitFor(() => _list.Items.Count == 1);
            Assert.Equal(new[] { "New Value #1" }, TestKey(@"\Renamed").GetValueNames());

            Ui.Run(() => { _list.SelectedItems.Clear(); });
            Menu(_tree, "deleteToolStripMenuItem");
            Ui.WaitFor(() => added.TreeView == null);
            Assert.Equal(new[] { "sample" }, Keys());
        }

        [Fact]
        public void ANewKeyStaysSelectedAndTakesTheNewValue()
        {
            Select("Sample");
            Menu(_tree, "keyValueStripMenuItem");
            Ui.WaitFor(() => _tree.SelectedNode != null && _tree.SelectedNode.Text == "New Key #1");
            Settle();
            Menu(_tree, "stringValueToolStripMenuItem");
            Ui.WaitFor(() => _list.Items.Count == 1);
            Assert.Equal(new[] { "New Value #1" }, TestKey(@"\Sample\New Key #1").GetValueNames());
        }

        [Fact]
        public void ARefusedRenameShowsTheAgentsMessageAndThePadStaysUsable()
        {
            Registry.CurrentUser.CreateSubKey(@"Software\" + _testKey + @"\Other").Close();
            var sample = Select("Sample");
            Rename(sample, "Other");
            Assert.Contains("A key named Other already exists.", Ui.CloseTaskDialog());
            Assert.Equal("sample", Ui.Run(() => sample.Text.ToLowerInvariant()));

            Ui.Run(() => { _tree.SelectedNode = sample.Parent; });
            Settle();
            Ui.Run(() => { _tree.SelectedNode = sample; });
            Ui.WaitFor(() => Rows().Length == 2);
        }
    }
}
