/*
 * Shows and edits the registry of a remote device as a docked pane, with keys in a tree and the
 * selected key's values in a list. It never reads or writes the registry itself: user actions
 * raise TreeBrowse or Edit with a request and a state object, and the owner answers later through
 * TreeBrowseResponse or Response. The state object's type tells Response which on-screen change to
 * apply. Keys are loaded lazily: a blank child makes a node expandable, and expanding fetches its
 * real children. A waiting flag and a 1.5-second timer grey out both views while a browse request
 * is outstanding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Util;
using AlveNix.Mellalio.Tray.Common;
using AlveNix.Mellalio.Core.Agent;
using System.IO;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Properties;
using Microsoft.Win32;
using System.ComponentModel;
using AlveNix.Mellalio.Tray.Views;
using System.Drawing;
using System.Linq;

namespace AlveNix.Mellalio.Tray.Gui
{

    /// <summary>
    /// Remote Registry Editor
    /// </summary>
    internal partial class RemoteRegistryContent : BaseContent, IRegistryPadView
    {
        /// <summary>
        /// true while waiting for a browse response, false when finished waiting.
        /// </summary>
        private bool _waitingForBrowseResponse = false;
        /// <summary>
        /// The items of the New submenu (Key, separator and value types), copied into a list so it
        /// stays stable while conMenMain_Opening moves them between the submenu and the top level
        /// of the context menu.
        /// </summary>
        private IEnumerable<ToolStripItem> _addValueToolStrips;
        /// <summary>
        /// The modal value editor while EditRegistryItem shows it, otherwise null. Response sets
        /// its DialogResult to close it after a successful save.
        /// </summary>
        private RegistryItemEditForm _regEditfrm = null;

        public RemoteRegistryContent(DeviceWorkPadVM deviceWorkPad, DockPanel dockPanel)
            : base(deviceWorkPad, dockPanel)
        {
            // Must run first: every control used below is created here.
            InitializeComponent();

            // ToList takes a snapshot; iterating DropDownItems directly would break once its items
            // are moved elsewhere.
            _addValueToolStrips = newToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().ToList();

            this.Icon = System.Drawing.Icon.FromHandle(Resources.registry.GetHicon());
            
            this.Text = Resources.tools_registryedit;
            this.Description = this.Text;

            // Each localized resource replaces the designer text; when a resource is null the
            // designer text stays.
            modifyToolStripMenuItem.Text = Resources.remoteregistry_menu_modify ?? modifyToolStripMenuItem.Text;
            deleteToolStripMenuItem.Text = Resources.remoteregistry_menu_delete ?? deleteToolStripMenuItem.Text;
            renameToolStripMenuItem.Text      = Resources.remoteregistry_menu_rename ?? renameToolStripMenuItem.Text;
            newToolStripMenuItem.Text         = Resources.remoteregistry_menu_new ?? newToolStripMenuItem.Text;
            keyValueStripMenuItem.Text        = Resources.remoteregistry_menu_new_key ?? keyValueStripMenuItem.Text;
            stringValueToolStripMenuItem.Text = Resources.remoteregistry_menu_new_string ?? stringValueToolStripMenuItem.Text;
            binaryValueToolStripMenuItem.Text = Resources.remoteregistry_menu_new_binary ?? binaryValueToolStripMenuItem.Text;
            dWORD32bitValueToolStripMenuItem.Text = Resources.remoteregistry_menu_new_dword ?? dWORD32bitValueToolStripMenuItem.Text;
            qWORD64bitValueToolStripMenuItem.Text = Resources.remoteregistry_menu_new_qword ?? qWORD64bitValueToolStripMenuItem.Text;
            multiStringValueToolStripMenuItem.Text       = Resources.remoteregistry_menu_new_multistring ?? multiStringValueToolStripMenuItem.Text;
            expandableStringValueToolStripMenuItem.Text  = Resources.remoteregistry_menu_new_expandedstring ?? expandableStringValueToolStripMenuItem.Text;

            colName.Text = Resources.remoteregistry_col_name ?? colName.Text;
            colType.Text = Resources.remoteregistry_col_type ?? colType.Text;
            colData.Text = Resources.remoteregistry_col_data ?? colData.Text;

            // Every menu item except the separator, so each one gets the same colours.
            ToolStripMenuItem[] tempItems = new ToolStripMenuItem[]
            {
                modifyToolStripMenuItem,
                deleteToolStripMenuItem,
                renameToolStripMenuItem,
                newToolStripMenuItem,
                keyValueStripMenuItem,
                stringValueToolStripMenuItem,
                binaryValueToolStripMenuItem,
                dWORD32bitValueToolStripMenuItem,
                qWORD64bitValueToolStripMenuItem,
                multiStringValueToolStripMenuItem,
                expandableStringValueToolStripMenuItem
            };

            var menuItemsTextColor = AEMUIHelper.DarkGreyMenuItemsTextColor;
            foreach (var tItem in tempItems)
            {
                if (tItem is ToolStripMenuItem)
                {
                    var mItem = tItem as ToolStripMenuItem;
                    // White background with dark grey text, and no image margin on each item's own
                    // dropdown.
                    AEMUIHelper.SetOptionsOnToolStripMenuItems(mItem, System.Drawing.Color.White, menuItemsTextColor);
                    ((ToolStripDropDownMenu)mItem.DropDown).ShowImageMargin = false;
                }
            }
            // The custom renderer and hidden image margin apply to the top-level menu itself.
            conMenMain.Renderer = new AEMUIHelper.AEMRenderer();
            conMenMain.ShowImageMargin = false;

            // The button shows only an icon, so the tooltip carries its label, falling back to the
            // button text.
            this.tooltip.SetToolTip(this.btnNew, AlveNix.Mellalio.Tray.Properties.Resources.remoteregistry_btnnew ?? this.btnNew.Text);
            // These interactions are also reported to OnUserActivity, together with the editor
            // dialog's own activity event.
            this.btnNew.Click += OnUserActivity;
            this.conMenMain.Opened += OnUserActivity;
            this.tvTreeBrowser.AfterSelect += OnUserActivity;
            this.tvTreeBrowser.AfterExpand += OnUserActivity;
            this.tvTreeBrowser.AfterCollapse += OnUserActivity;
            this.lvTreeBrowser.ItemActivate += OnUserActivity;

        }

        /// <summary>
        /// Called by the owner with the result of a TreeBrowse request; treeNode is the node that
        /// request carried, or null for a reload of the top-level keys. Nothing happens once the
        /// pane is disposed.
        /// </summary>
        public void TreeBrowseResponse(TreeItemResponse response, TreeNode treeNode)
        {
            if (!IsDisposed)
            {
                // No longer waiting for response
                _waitingForBrowseResponse = false;

                // Re-enable controls
                tvTreeBrowser.Enabled = true;
                // Only this method re-enables the views after the timer disabled them.
                lvTreeBrowser.Enabled = true;

                // A response with Entries came from a value listing (IncludeEntries true);
                // otherwise it carries child keys in Nodes.
                if (response != null)
                {
                    // Was the browse operation successful?
                    if (!response.IsError)
                    {
                        // Do we just have entries in the response?  (Time to update the list view)
                        if (response.Entries != null)
                        {
                            // BeginUpdate and EndUpdate keep the list from repainting once per
                            // added row.
                            lvTreeBrowser.BeginUpdate();
                            lvTreeBrowser.Items.Clear();

                            // Enumerate entries
                            foreach (RegistryItemEntry entry in response.Entries)
                            {
                                // Every row keeps response.Root, the key path the values were read
                                // under, for later edits and deletes.
                                AddValue(entry, response.Root, entry.ValueKind, entry.Name, entry.Value);
                            }

                            lvTreeBrowser.EndUpdate();
                        }

                        // A new tree?
                        else
                        {
                            tvTreeBrowser.BeginUpdate();

                            // Reload root
                            if (treeNode == null)
                            {
                                // Top-level reload drops all keys and the values shown for them.
                                tvTreeBrowser.Nodes.Clear();
                                lvTreeBrowser.Items.Clear();

                                foreach (ITreeItemNode node in response.Nodes)
                                {
                                    TreeNode newNode = tvTreeBrowser.Nodes.Add(node.Name);
                                    newNode.SelectedImageIndex = imageList.Images.IndexOfKey("folder.png");
                                    newNode.ImageIndex = imageList.Images.IndexOfKey("folder.png");
                                    // Every top-level key gets a blank child so it shows as
                                    // expandable; expanding it fetches the real children.
                                    newNode.Nodes.Add(string.Empty);
                                }
                            }

                            // Sub-node
                            else
                            {
                                // Clearing removes the blank placeholder and any children loaded
                                // by an earlier expand, so every expand reloads from the device.
                                treeNode.Nodes.Clear();
                                foreach (ITreeItemNode node in response.Nodes)
                                {
                                    TreeNode newNode = treeNode.Nodes.Add(node.Name);
                                    newNode.SelectedImageIndex = imageList.Images.IndexOfKey("folder.png");
                                    newNode.ImageIndex = imageList.Images.IndexOfKey("folder.png");

                                    // Add a dummy node for un-explored nodes
                                    if (node.ContainsNodes)
                                        newNode.Nodes.Add(string.Empty);
                                }

                                // This is refresh (not user expand), we don't want to hit the BeforeExpand event
                                tvTreeBrowser.BeforeExpand -= tvTreeBrowser_BeforeExpand;
                                // BeforeExpand always cancels and sends a new request, so it is
                                // unhooked while the response itself expands the node, then hooked
                                // back.
                                treeNode.Expand();
                                tvTreeBrowser.BeforeExpand += tvTreeBrowser_BeforeExpand;
                            }

                            tvTreeBrowser.EndUpdate();
                        }
                    }
                    else
                    {
                        // The browse failed on the device: shows the host name and the device's
                        // message.
                        TaskDialog.Show(this, string.Format(Resources.remoteregistry_could_not_open_path_msg ?? "Could not open the path on {0}", DeviceWorkPadVM.Device.HostName), response.Message, string.Format(Resources.mess_see_community, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? " " + Resources.product_name), 
                                        TaskDialogButton.OK, Resources.info_ico_large, string.Format(Resources.mess_community, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? " " + Resources.product_name), GuiImpl.Instance.Shell.Policy.Brand.CompanySupportUrlText ?? Resources.mess_community_url);
                    }
                }
                else
                {
                    // A null response leaves nothing to display and no message to show.
                    TaskDialog.Show(this, Resources.remoteregistry_item_not_displayed_msg ?? "A registry item could not be displayed", string.Empty, string.Format(Resources.mess_see_community, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? " "  + Resources.product_name), 
                                    TaskDialogButton.OK, Resources.info_ico_large, string.Format(Resources.mess_community, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? " " + Resources.product_name), GuiImpl.Instance.Shell.Policy.Brand.CompanySupportUrlText ?? Resources.mess_community_url);
                }
            }
        }

        /// <summary>
        /// Adds one row to the value list with name, kind and formatted data; the Tag holds the
        /// entry and its key path for editing. With select set, the list takes focus and the new
        /// row is selected.
        /// </summary>
        private void AddValue(RegistryItemEntry item, string root, RegistryValueKind valueKind, string name, object value, bool select = false)
        {
            int imageIndex = -1;
            string formatted_name = string.Empty;

            switch (valueKind)
            {
                // Binary bytes are written as lowercase hex pairs, each followed by a space: bytes
                // 0x0A and 0xFF give "0a ff ". A null value gives an empty data column.
                case RegistryValueKind.Binary:
                case RegistryValueKind.Unknown:
                    imageIndex = 1;
                    var bytesBuilder = new System.Text.StringBuilder();
                    if (value != null)
                    {
                        foreach (var b in (byte[])value)
                        {
                            bytesBuilder.Append(b.ToString("x2"));
                            bytesBuilder.Append(" ");
                        }
                    }
                    formatted_name = bytesBuilder.ToString();
                    break;
                case RegistryValueKind.DWord:
                    imageIndex = 1;
                    // The value must be a boxed Int32; unboxing any other type throws
                    // InvalidCastException. It is shown as eight hex digits and then reparsed as
                    // unsigned. So -1 shows as "0xFFFFFFFF (4294967295)" and 10 shows as
                    // "0x0000000A (10)".
                    formatted_name = ((int)value).ToString("X8");
                    break;
                // String kinds need no formatting here; their data column uses the value directly
                // below.
                case RegistryValueKind.ExpandString:
                    imageIndex = 2;
                    break;
                case RegistryValueKind.MultiString:
                    imageIndex = 2;
                    break;
                // No padding here, and the hex is reparsed as unsigned: 255L shows as "0xFF (255)"
                // and -1L as "0xFFFFFFFFFFFFFFFF (18446744073709551615)". The value must be a
                // boxed Int64.
                case RegistryValueKind.QWord:
                    imageIndex = 1;
                    formatted_name = ((long)value).ToString("X");
                    break;
                case RegistryValueKind.String:
                    imageIndex = 2;
                    break;
            }
            // Entries with a null or empty name get no row at all.
            if (!string.IsNullOrEmpty(name))
            {
                // Data column: multi-strings are joined with single spaces, so {"a","b"} shows "a
                // b"; other strings show as they are; binary shows the hex pairs; QWORD and DWORD
                // show hex with the decimal in brackets.
                var lvItem = lvTreeBrowser.Items.Add(new ListViewItem(new string[] { name,
                    valueKind.ToString(),
                    (valueKind == RegistryValueKind.MultiString || valueKind == RegistryValueKind.String || valueKind == RegistryValueKind.ExpandString) ? 
                        ((valueKind == RegistryValueKind.MultiString) ? 
                         string.Join(" ", (string[])value) : 
                         value.ToString() ) : 
                        (valueKind == RegistryValueKind.Binary || valueKind == RegistryValueKind.Unknown)?
                            formatted_name : 
                            valueKind == RegistryValueKind.QWord ? 
                                "0x" + formatted_name + string.Format(" ({0})", ulong.Parse(formatted_name, System.Globalization.NumberStyles.AllowHexSpecifier)) :
                                "0x" + formatted_name + string.Format(" ({0})", uint.Parse(formatted_name, System.Globalization.NumberStyles.AllowHexSpecifier)),
                }) { Tag = new RegistryItem { Item = item, Root = root }, ImageIndex = imageIndex });

                // Used when a value was just added, so the user sees where it went.
                if (select)
                {
                    lvTreeBrowser.Focus();
                    lvItem.Selected = true;
                }
            }
        }

        /// <summary>
        /// Turns nested nodes into a single path by walking recursively up the parents of the path
        /// </summary>
        /// <param name="treeNode"></param>
        /// <returns></returns>
        private string GetNodeRootPath(TreeNode treeNode)
        {
            // The node's own text is not included: for key C under B under A, the loop adds "\B"
            // and then "A" (A has no parent, so no backslash), giving "A\B". A top-level node
            // gives an empty string.
            string ret = string.Empty;

            for (TreeNode parent = treeNode.Parent; parent != null; parent = parent.Parent)
            {
                ret = (parent.Parent != null ? "\\" : string.Empty) + parent.Text + ret;
            }

            return ret;
        }

        /// <summary>
        /// Cancels every expand and asks the owner for the node's child keys instead;
        /// TreeBrowseResponse fills the children and expands the node.
        /// </summary>
        private void tvTreeBrowser_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            _waitingForBrowseResponse = true;

            string SLASH = Path.DirectorySeparatorChar.ToString();
            // Path.Combine("A\B", "C" + separator) gives "A\B\C\" on Windows; for top-level key A
            // it gives just "A\".
            e.Cancel = true;

            // Browse Event
            TreeItemRequestArgs args = new TreeItemRequestArgs(new AlveNix.Mellalio.Core.Agent.TreeItemRequest
            {
                ItemType = TreeItemType.Registry,
                Path = Path.Combine(GetNodeRootPath(e.Node), e.Node.Text + SLASH),
                IncludeEntries = false
            }, e.Node);

            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null reference.
            var temp = TreeBrowse;
            if (temp != null)
                temp(this, args);
        }

        /// <summary>
        /// The New button and the context menu start disabled and are enabled once a key has been
        /// selected.
        /// </summary>
        private void tvTreeBrowser_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SelectRegKey(e);
            this.btnNew.Enabled = true;
            this.conMenMain.Enabled = true;
        }

        /// <summary>
        /// Asks the owner for the values of the node's key; also called after a save or a key
        /// rename to reread the list.
        /// </summary>
        private void SelectRegKey(TreeViewEventArgs e)
        {
            _waitingForBrowseResponse = true;

            string SLASH = Path.DirectorySeparatorChar.ToString();

            lvTreeBrowser.BeginUpdate();
            // Clears at once so the previous key's values are not shown while the request is
            // pending.
            lvTreeBrowser.Items.Clear();
            lvTreeBrowser.EndUpdate();

            TreeItemRequestArgs args = new TreeItemRequestArgs(new TreeItemRequest
            {
                ItemType = TreeItemType.Registry,
                Path = Path.Combine(GetNodeRootPath(e.Node), e.Node.Text + SLASH),
                IncludeEntries = true
            }, e.Node);

            var temp = TreeBrowse;
            if (temp != null)
                temp(this, args);
        }

        /// <summary>
        /// Activating a row opens the same editor as the Modify command.
        /// </summary>
        private void lvTreeBrowser_ItemActivate(object sender, EventArgs e)
        {
            EditRegistryItem();
        }

        private void modifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditRegistryItem();
        }

        /// <summary>
        /// Runs only when the menu was opened on the list with exactly one row selected, or on the
        /// tree with a node selected. A key delete sends the parent's path and the key's own name;
        /// a value delete sends the row's key path and value name. The state carries the node or
        /// row so Response can remove it.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((lvTreeBrowser.SelectedItems.Count == 1 && conMenMain.SourceControl == lvTreeBrowser)
                  || (tvTreeBrowser.SelectedNode != null && conMenMain.SourceControl == tvTreeBrowser))
            {
                // Get selected item props

                RegistryItem regItem = null;

                if (lvTreeBrowser.SelectedItems.Count == 1)
                {
                    regItem = (RegistryItem)lvTreeBrowser.SelectedItems[0].Tag;
                }

                var temp = Edit;
                if (temp != null)
                {
                    temp(this, new RegistryEditArgs(new RegistryEditRequest
                    {
                        RegKeyPath = (conMenMain.SourceControl == tvTreeBrowser) ? GetNodeRootPath(tvTreeBrowser.SelectedNode) : regItem.Root,
                        ValueName = (conMenMain.SourceControl == tvTreeBrowser) ? (tvTreeBrowser.SelectedNode.Text) : (regItem.Item.Name),
                        RequestType = (conMenMain.SourceControl == tvTreeBrowser) ? RegistryEditRequestType.DeleteKey : RegistryEditRequestType.DeleteValue,
                        IsDefaultItem = (regItem == null) ? false : regItem.Item.IsDefaultItem
                    }, ((conMenMain.SourceControl != tvTreeBrowser) ? (object)new ValueDeleteState { item = lvTreeBrowser.SelectedItems[0] } : (object)new KeyDeleteState { item = tvTreeBrowser.SelectedNode })));
                }
            }
        }

        /// <summary>
        /// A null Label means the edit ended without a change, and no request is sent.
        /// </summary>
        private void tvTreeBrowser_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                if (Edit != null)
                {
                    Edit(this, new RegistryEditArgs(new RegistryEditRequest
                    {
                        RegKeyPath = GetNodeRootPath(e.Node),
                        OldRegKeyName = e.Node.Text,
                        NewRegKeyName = e.Label,
                        RequestType = RegistryEditRequestType.EditKeyName
                    }, new KeyEditState { Label = e.Label, item = e.Node }));
                }

                // Cancels the in-place change; the node keeps its old text until Response confirms
                // the rename and sets the new one.
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Renames a value: the row's stored key path and current name go with the new name.
        /// </summary>
        private void lvTreeBrowser_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                RegistryItem item = (RegistryItem)lvTreeBrowser.Items[e.Item].Tag;
                var temp = Edit;
                if (temp != null)
                {
                    temp(this, new RegistryEditArgs(new RegistryEditRequest
                    {
                        RegKeyPath = item.Root,
                        ValueName = item.Item.Name,
                        NewValueName = e.Label,
                        RequestType = RegistryEditRequestType.EditValue,
                        IsDefaultItem = item.Item.IsDefaultItem
                    }, new ValueNameEditState { Label = e.Label, item = lvTreeBrowser.Items[e.Item] }));
                }
                // As for keys, the old name stays until Response applies the new one on success.
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Only starts the in-place edit on whichever control opened the menu; the AfterLabelEdit
        /// handlers send the request.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (conMenMain.SourceControl == lvTreeBrowser)
            {
                if (lvTreeBrowser.SelectedItems.Count > 0)
                    lvTreeBrowser.SelectedItems[0].BeginEdit();
            }
            else if (conMenMain.SourceControl == tvTreeBrowser)
            {
                // Start editing
                if (tvTreeBrowser.SelectedNode != null)
                    tvTreeBrowser.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Rebuilds the menu for its source control each time it opens. Opened from the button, the
        /// four top commands are hidden and the add items appear at top level. Opened from the list
        /// or tree, the add items go back under New. A ToolStripItem belongs to one strip at a
        /// time, so each Add moves the item rather than copying it.
        /// </summary>
        private void conMenMain_Opening(object sender, CancelEventArgs e)
        {
            var current = (ContextMenuStrip)sender;
            if(current.SourceControl == btnNew)
            {
                newToolStripMenuItem.Visible = false;
                modifyToolStripMenuItem.Visible = false;
                deleteToolStripMenuItem.Visible = false;
                renameToolStripMenuItem.Visible = false;

                foreach (var newValueItem in _addValueToolStrips)
                {
                    this.conMenMain.Items.Add(newValueItem);
                }
            }
            if (current.SourceControl == lvTreeBrowser)
            {
                if (lvTreeBrowser.SelectedItems.Count != 0)
                {
                    RegistryItem selectedItem = lvTreeBrowser.Items[lvTreeBrowser.SelectedItems[0].Index]?.Tag as RegistryItem;

                    // The default value cannot be renamed; the other commands need exactly one
                    // selected row.
                    renameToolStripMenuItem.Visible = lvTreeBrowser.SelectedItems.Count == 1 && selectedItem?.Item?.IsDefaultItem != true;
                    newToolStripMenuItem.Visible = true;
                    modifyToolStripMenuItem.Visible = lvTreeBrowser.SelectedItems.Count == 1;
                    deleteToolStripMenuItem.Visible = lvTreeBrowser.SelectedItems.Count == 1;
                }
                else
                {
                    // New value
                    newToolStripMenuItem.Visible = true;
                    modifyToolStripMenuItem.Visible = false;
                    deleteToolStripMenuItem.Visible = false;
                    renameToolStripMenuItem.Visible = false;
                }

                foreach (var newValueItem in _addValueToolStrips)
                {
                    this.newToolStripMenuItem.DropDownItems.Add(newValueItem);
                }
            }
            // On the tree, Modify is always hidden, since only values are edited through the
            // dialog.
            if (current.SourceControl == tvTreeBrowser)
            {
                newToolStripMenuItem.Visible = true;
                modifyToolStripMenuItem.Visible = false;
                // Look for the parent node so we can see if this is the root node, we do not want to delete the root node
                deleteToolStripMenuItem.Visible = (tvTreeBrowser.SelectedNode != null && tvTreeBrowser.SelectedNode.Parent != null);
                // A node with no parent is top-level and cannot be renamed either.
                renameToolStripMenuItem.Visible = (tvTreeBrowser.SelectedNode != null && tvTreeBrowser.SelectedNode.Parent != null);

                foreach (var newValueItem in _addValueToolStrips)
                {
                    this.newToolStripMenuItem.DropDownItems.Add(newValueItem);
                }
            }
        }

        /// <summary>
        /// Edit the registry item
        /// </summary>
        private void EditRegistryItem()
        {
            // Binary and Unknown values open no editor, matching the list showing them only as
            // hex. The dialog's Edit events are passed on as this view's Edit with the same
            // request and state.
            if (lvTreeBrowser.SelectedItems.Count > 0)
            {
                ListViewItem item = lvTreeBrowser.SelectedItems[0];

                // Don't allow editing of Binary types for now
                if (((RegistryItem)item.Tag).Item.ValueKind != Microsoft.Win32.RegistryValueKind.Binary && ((RegistryItem)item.Tag).Item.ValueKind != Microsoft.Win32.RegistryValueKind.Unknown)
                {
                    _regEditfrm = new RegistryItemEditForm((RegistryItem)item.Tag);
                    _regEditfrm.UserActivityEvent += OnUserActivity;
                    _regEditfrm.Edit += (s, e) =>
                    {
                        var temp = Edit;
                        if (temp != null)
                            temp(this, new RegistryEditArgs(e.EditRequest, e.State));
                    };

                    // ShowDialog returns OK when Response sets DialogResult after a successful
                    // save; the selected key's values are then reread.
                    if (_regEditfrm.ShowDialog() == DialogResult.OK)
                        SelectRegKey(new TreeViewEventArgs(tvTreeBrowser.SelectedNode));

                    // Clearing the field stops Response from setting DialogResult on a disposed
                    // form.
                    _regEditfrm.Dispose();
                    _regEditfrm = null;
                }
            }
        }

        /// <summary>
        /// Called by the owner after an Edit request; responseObject must be a RegistryEditResponse
        /// or nothing happens. The state classes share no base type, so each state matches at most
        /// one branch below.
        /// </summary>
        public void Response(object responseObject, object state)
        {
            if (!IsDisposed)
            {
                var response = responseObject as RegistryEditResponse;
                if (response != null)
                {
                    if (!response.IsError)
                    {
                        // A successful save closes an open editor dialog.
                        if (_regEditfrm != null)
                            _regEditfrm.DialogResult = DialogResult.OK;

                        if (state is ValueNameEditState)
                        {
                            // The entry's name is updated too, so later edits and deletes of this
                            // row send the new name.
                            ValueNameEditState nameState = (ValueNameEditState)state;
                            // Determine if renaming is successful and then change the Text
                            nameState.item.Text = nameState.Label;
                            (nameState.item.Tag as RegistryItem).Item.Name = nameState.Label;
                        }

                        if (state is KeyEditState)
                        {
                            KeyEditState nameState = (KeyEditState)state;
                            // Determine if renaming is successful and then change the Text
                            nameState.item.Text = nameState.Label;
                            // The listed values keep the key path they were read under, so they
                            // are read again under the new name.
                            if (tvTreeBrowser.SelectedNode != null)
                                SelectRegKey(new TreeViewEventArgs(tvTreeBrowser.SelectedNode));
                        }

                        // AddKey sent no name; the device chose it and returns it in NewKey.
                        if (state is KeyAddState)
                        {
                            TreeNode newNode = ((KeyAddState)state).Parent.Nodes.Add((response).NewKey);
                            newNode.SelectedImageIndex = imageList.Images.IndexOfKey("folder.png");
                            newNode.ImageIndex = imageList.Images.IndexOfKey("folder.png");
                            // Selecting the new node raises AfterSelect, which loads its (empty)
                            // value list and enables the add commands. Mono expands the parent on
                            // the way, and that is no user expand to reload its children for.
                            tvTreeBrowser.BeforeExpand -= tvTreeBrowser_BeforeExpand;
                            tvTreeBrowser.SelectedNode = newNode;
                            tvTreeBrowser.BeforeExpand += tvTreeBrowser_BeforeExpand;
                        }

                        // The row is added only if the parent key is still selected; otherwise the
                        // list shows another key, and the value appears when its key is reread.
                        if (state is ValueAddState)
                        {
                            var currentState = (ValueAddState)state;
                            TreeNode currentNode = currentState.Parent;
                            if (tvTreeBrowser.SelectedNode == currentNode)
                            {
                                // The row gets the default value that was sent with the request
                                // and the name the device returned.
                                var newEntry = new RegistryItemEntry { ValueKind = currentState.ValueKind, Name = response.NewKey, Value = currentState.Value };

                                AddValue(newEntry, currentState.Root, newEntry.ValueKind, response.NewKey, newEntry.Value, true);
                            }
                        }

                        if (state is ValueDeleteState)
                        {
                            ValueDeleteState deleteState = (ValueDeleteState)state;

                            // Only attempt to remove item if it's still in the list
                            // It's possible that the tvTreeBrowser_AfterSelect function has updated the values in
                            // the list after the deletion was called. In that case, we don't want to remove it from the
                            // ListView again.
                            if (deleteState.item.Index >= 0 && deleteState.item.Index < lvTreeBrowser.Items.Count && lvTreeBrowser.Items[deleteState.item.Index] == deleteState.item)
                                lvTreeBrowser.Items.RemoveAt(deleteState.item.Index);
                        }
                        // Removing the node also removes its children from the tree.
                        if (state is KeyDeleteState)
                        {
                            KeyDeleteState deleteState = (KeyDeleteState)state;
                            deleteState.item.Remove();
                        }
                    }
                    else
                    {
                        // The edit failed on the device: shows the host name and the device's
                        // message; no on-screen change is made.
                        TaskDialog.Show(this, string.Format(Resources.remoteregistry_could_not_save_reg_msg ?? "Could not save the registry on {0}", DeviceWorkPadVM.Device.HostName), response.Message, string.Format(Resources.mess_see_community, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? " " + Resources.product_name), 
                                        TaskDialogButton.OK, Resources.info_ico_large, string.Format(Resources.mess_community, GuiImpl.Instance.Shell.Policy.Brand.ProductShortNameText ?? " " + Resources.product_name), GuiImpl.Instance.Shell.Policy.Brand.CompanySupportUrlText ?? Resources.mess_community_url);
                    }
                }
            }
        }

        

        #region IBrowseItemView

        /// <summary>
        /// Raised to list a key's children (IncludeEntries false) or its values (true); the owner
        /// answers through TreeBrowseResponse with the node from the args.
        /// </summary>
        public event EventHandler<TreeItemRequestArgs> TreeBrowse;

        /// <summary>
        /// Raised for every change (add, rename, edit, delete); the owner answers through Response
        /// with the state object from the args.
        /// </summary>
        public event EventHandler<RegistryEditArgs> Edit;

        #endregion        

        /// <summary>
        /// Called every 1.5 seconds by the timer, disables controls if we're waiting for a browse response.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerStatusRefresh_Tick(object sender, EventArgs e)
        {
            // Only disables; TreeBrowseResponse re-enables. A request answered within 1.5 seconds
            // may never grey out the views, while one pending longer leaves them disabled until
            // its response.
            if (_waitingForBrowseResponse)
            {
                tvTreeBrowser.Enabled = false;
                lvTreeBrowser.Enabled = false;
            }
        }

        /// <summary>
        /// Adds a key under the selected node; the path is the node's full path with a trailing
        /// separator, and the names are left empty because the device returns the new name in
        /// NewKey.
        /// </summary>
        private void keyValueStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvTreeBrowser.SelectedNode != null)
            {
                var temp = Edit;
                if (temp != null)
                    temp(this, new RegistryEditArgs(new RegistryEditRequest
                    {
                        RegKeyPath = Path.Combine(GetNodeRootPath(tvTreeBrowser.SelectedNode), tvTreeBrowser.SelectedNode.Text + Path.DirectorySeparatorChar.ToString()),
                        OldRegKeyName = string.Empty,
                        NewRegKeyName = string.Empty,
                        RequestType = RegistryEditRequestType.AddKey
                    }, new KeyAddState { Parent = tvTreeBrowser.SelectedNode }));
            }
        }

        /// <summary>
        /// The designer sets each item's Tag to "0" to "5"; for example "2" picks DWord. Any other
        /// tag throws ArgumentException.
        /// </summary>
        private void valueStripMenuItem_Click(object sender, EventArgs e)
        {
            // This will be fired from the context menu items
            if (tvTreeBrowser.SelectedNode != null)
            {
                int valueTypeTag = int.Parse(((ToolStripMenuItem)sender).Tag.ToString());

                RegistryValueKind newValueType;
                Object DefaultValue = null;
                switch (valueTypeTag)
                {
                    case 0:
                        newValueType = RegistryValueKind.String;
                        DefaultValue = string.Empty;
                        break;
                    case 1:
                        newValueType = RegistryValueKind.Binary;
                        DefaultValue = new Byte[0];
                        break;
                    case 2:
                        newValueType = RegistryValueKind.DWord;
                        // A boxed Int32, which AddValue's DWord cast needs; an Int64 here would
                        // throw InvalidCastException there.
                        DefaultValue = 0;
                        break;
                    case 3:
                        newValueType = RegistryValueKind.QWord;
                        // The long literal 0L matters: AddValue unboxes QWORD values as Int64.
                        DefaultValue = 0L;
                        break;
                    case 4:
                        newValueType = RegistryValueKind.MultiString;
                        DefaultValue = new String[0];
                        break;
                    case 5:
                        newValueType = RegistryValueKind.ExpandString;
                        DefaultValue = string.Empty;
                        break;
                    default:
                        throw new ArgumentException("valueTypeTag");
                }

                var temp = Edit;
                if (temp != null)
                {
                    // The same path goes to the state's Root, so the new row records the key path
                    // it was added under.
                    temp(this, new RegistryEditArgs(new RegistryEditRequest
                    {
                        RegKeyPath = Path.Combine(GetNodeRootPath(tvTreeBrowser.SelectedNode), tvTreeBrowser.SelectedNode.Text + Path.DirectorySeparatorChar.ToString()),
                        RequestType = RegistryEditRequestType.AddValue,
                        Value = DefaultValue,
                        ValueKind = newValueType
                    }, new ValueAddState { Parent = tvTreeBrowser.SelectedNode, ValueKind = newValueType, Root = Path.Combine(GetNodeRootPath(tvTreeBrowser.SelectedNode), tvTreeBrowser.SelectedNode.Text + Path.DirectorySeparatorChar.ToString()), Value = DefaultValue }));
                }
            }
        }
        /// <summary>
        /// Opens the shared menu at the button's bottom-right corner: Point(Size) is (27, 27) in
        /// button coordinates. SourceControl is then the button, so Opening shows the flat add
        /// layout.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.conMenMain.Show(btnNew, new System.Drawing.Point(btnNew.Size));
        }

        /// <summary>
        /// Stored in each value row's Tag: the entry as listed and the key path it was read under.
        /// </summary>
        public sealed class RegistryItem
        {
            public RegistryItemEntry Item { get; set; }
            public string Root { get; set; }
        }

        #region EditStateClasses


        /// <summary>
        /// The state types travel with Edit requests and come back unchanged to Response, where the
        /// type picks the change to apply. Here, Label is the new value name and item is the row to
        /// rename.
        /// </summary>
        internal class ValueNameEditState
        {
            public string Label;
            public ListViewItem item;
        }

        /// <summary>
        /// The row to remove once the delete succeeds.
        /// </summary>
        internal class ValueDeleteState
        {
            public ListViewItem item;
        }

        /// <summary>
        /// The tree node to remove once the key delete succeeds.
        /// </summary>
        internal class KeyDeleteState
        {
            public TreeNode item;
        }

        /// <summary>
        /// The new key name and the node whose text is set on success.
        /// </summary>
        internal class KeyEditState
        {
            public string Label;
            public TreeNode item;
        }

        /// <summary>
        /// The key under which the returned new key is added.
        /// </summary>
        internal class KeyAddState
        {
            public TreeNode Parent;
        }

        /// <summary>
        /// The added value's kind, key node, key path and default value, used to build its row when
        /// the device replies.
        /// </summary>
        internal class ValueAddState
        {
            public RegistryValueKind ValueKind;
            public TreeNode Parent;
            public string Root;
            public object Value;
        }
        #endregion
    }
}
