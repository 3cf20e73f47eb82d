using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Agent.FileManagement;
using AlveNix.Mellalio.Core.Agent.FileManagement.WorkBits;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// This machine's files on the left, the device's on the right (its folders as a tree), and
    /// the transfers below: files chosen for upload are checked with the device first and wait in
    /// the queue until Start.
    /// </summary>
    internal partial class FileTransferContent : BaseContent, IFileTransferPadView
    {
        private readonly List<FileTransferEntry> _pending = new List<FileTransferEntry>();

        public FileTransferContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
            : base(deviceWorkPadVM, dockPanel)
        {
            InitializeComponent();
            Text = "File transfer - " + deviceWorkPadVM.Device.HostName;
            Description = Text;
            var padVM = (FileTransferPadVM)deviceWorkPadVM;
            padVM.ProcessResponceCallback += (s, e) => BrowseRemote(ShownNode);
            padVM.ProcessExceptionCallback += (s, e) => Error(e.Responce.ExceptionMessage ?? e.Responce.Status.ToString());
            ShowLocal(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
        }

        public event EventHandler FileTransferStatus;
        public event EventHandler<TreeItemRequestArgs> TreeBrowse;
        public event EventHandler<FileTransferFilesArgs> AddFiles;
        public event EventHandler<FileTransferCancelArgs> RemoveFiles;
        public event EventHandler<FileTransferValidateFilesArgs> ValidateFiles;
        public event EventHandler<FileManagementRequestArgs> NewDirectory;
        public event EventHandler<FileManagementRequestArgs> RenameItem;
        public event EventHandler<FileManagementRequestArgs> FileOperation;
        public event EventHandler<CompositeFileManagementRequestArgs> CompositeActions;
        public event EventHandler<TreeItemDownloadArgs> DownloadDirectory;

        public string LocalFolder { get; private set; }

        /// <summary>
        /// The device folder shown on the right.
        /// </summary>
        public string RemoteFolder
        {
            get { return tvRemote.SelectedNode == null ? "/" : (string)tvRemote.SelectedNode.Tag; }
        }

        /// <summary>
        /// The node of the device folder shown on the right.
        /// </summary>
        private TreeNode ShownNode
        {
            get { return tvRemote.SelectedNode ?? tvRemote.Nodes.Cast<TreeNode>().FirstOrDefault(); }
        }

        public void ShowLocal(string folder)
        {
            LocalFolder = folder;
            txtLocal.Text = folder;
            lvLocal.Items.Clear();
            foreach (var directory in Directory.GetDirectories(folder).OrderBy(d => d))
                lvLocal.Items.Add(new ListViewItem(new[] { Path.GetFileName(directory), "Folder" }) { Tag = directory });
            foreach (var file in Directory.GetFiles(folder).OrderBy(f => f))
                lvLocal.Items.Add(new ListViewItem(new[] { Path.GetFileName(file), new FileInfo(file).Length.ToString() }) { Tag = file });
        }

        /// <summary>
        /// A null node is the device's root folder.
        /// </summary>
        public void TreeBrowseResponse(TreeItemResponse treeItemReponse, TreeNode treeNode)
        {
            if (treeNode == null)
            {
                tvRemote.Nodes.Clear();
                treeNode = tvRemote.Nodes.Add("/");
                treeNode.Tag = "/";
            }
            treeNode.Nodes.Clear();
            foreach (FileSystemItem folder in treeItemReponse.Nodes)
                treeNode.Nodes.Add(new TreeNode(folder.Name) { Tag = folder.Path });
            treeNode.Expand();
            if (treeItemReponse.Entries == null) return;
            lvRemote.Items.Clear();
            foreach (FileSystemItem folder in treeItemReponse.Nodes)
                lvRemote.Items.Add(new ListViewItem(new[] { folder.Name, "Folder" }) { Tag = folder });
            foreach (FileSystemItem file in treeItemReponse.Entries)
                lvRemote.Items.Add(new ListViewItem(new[] { file.Name, file.Size.ToString() }) { Tag = file });
        }

        public void StatusUpdate(IEnumerable<FileTransferStatus> status)
        {
            if (status == null) return;
            foreach (var transfer in status)
            {
                var item = lvQueue.Items[transfer.Id.ToString()] ?? lvQueue.Items.Add(new ListViewItem(new[] { transfer.FromPath, transfer.ToPath, string.Empty }) { Name = transfer.Id.ToString(), Tag = transfer.Id });
                var text = transfer.Error ?? (transfer.Cancelled ? "Cancelled" : transfer.Percent == 100 ? "Done" : transfer.Percent + "%");
                // The side a transfer went to is listed again when it ends, as after a file
                // operation. The status gives no direction: the device's side is listed again
                // after each one.
                if (text == "Done" && item.SubItems[2].Text != text)
                {
                    if (transfer.ToPath.StartsWith(LocalFolder)) ShowLocal(LocalFolder);
                    BrowseRemote(ShownNode);
                }
                item.SubItems[2].Text = text;
            }
        }

        public bool AcceptToRenameWrongFilename(string filename, string suggestedFilename)
        {
            return MessageBox.Show(this, filename + " already exists on " + DeviceWorkPadVM.Device.HostName + ". Upload it as " + suggestedFilename + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Downloads the items of a device folder into a folder here; sub-folders go the same way.
        /// The device checks upload names in the folder it listed last, so the pad's own folder is
        /// listed again after a sub-folder's listing, as after each file operation.
        /// </summary>
        public void CopyToMyDevice(string toPath, IEnumerable<FileSystemItem> items)
        {
            var files = new List<FileTransferEntry>();
            foreach (var item in items)
            {
                if (item.IsDirectory)
                    DownloadDirectory?.Invoke(this, new TreeItemDownloadArgs(new TreeItemRequest { ItemType = TreeItemType.FileSystem, Path = item.Path, IncludeEntries = true }, Path.Combine(toPath, item.Name)));
                else
                    files.Add(Entry(item.Path, Path.Combine(toPath, item.Name), FileTransferDirection.GetFiles));
            }
            if (files.Count > 0)
                AddFiles?.Invoke(this, new FileTransferFilesArgs(files));
            BrowseRemote(ShownNode);
        }

        /// <summary>
        /// Checks the chosen files with the device and queues them for Start.
        /// </summary>
        public void Upload(IEnumerable<string> localFiles)
        {
            var files = localFiles.Select(f => Entry(f, RemoteFolder.TrimEnd('/') + "/" + Path.GetFileName(f), FileTransferDirection.AddFiles)).ToList();
            _pending.AddRange(files);
            ValidateFiles?.Invoke(this, new FileTransferValidateFilesArgs(_pending));
        }

        /// <summary>
        /// Sends the queued uploads.
        /// </summary>
        public void StartUploads()
        {
            if (_pending.Count == 0) return;
            AddFiles?.Invoke(this, new FileTransferFilesArgs(_pending.ToList()));
            _pending.Clear();
        }

        public void Download(IEnumerable<FileSystemItem> items)
        {
            CopyToMyDevice(LocalFolder, items);
        }

        public void CreateFolder(string name)
        {
            NewDirectory?.Invoke(this, new FileManagementRequestArgs(new CreateDirectoryRequest { Path = RemoteFolder.TrimEnd('/') + "/" + name }));
        }

        public void Rename(FileSystemItem item, string newName)
        {
            RenameItem?.Invoke(this, new FileManagementRequestArgs(new RenameRequest { Path = item.Path, NewName = newName }));
        }

        /// <summary>
        /// Deletes one item, or several together.
        /// </summary>
        public void Delete(IList<FileSystemItem> items)
        {
            if (items.Count == 1)
            {
                FileOperation?.Invoke(this, new FileManagementRequestArgs(new DeleteRequest { Path = items[0].Path }));
                return;
            }
            var composite = new CompositeFileManagementRequest();
            composite.Requests.AddRange(items.Select(i => new DeleteRequest { Path = i.Path }));
            CompositeActions?.Invoke(this, new CompositeFileManagementRequestArgs(composite));
        }

        public void Cancel(IEnumerable<int> ids)
        {
            RemoveFiles?.Invoke(this, new FileTransferCancelArgs(ids));
        }

        public void BrowseRemote(TreeNode node)
        {
            if (node == null) return;
            TreeBrowse?.Invoke(this, new TreeItemRequestArgs(new TreeItemRequest { ItemType = TreeItemType.FileSystem, Path = (string)node.Tag, IncludeEntries = true }, node));
        }

        private FileTransferEntry Entry(string from, string to, FileTransferDirection direction)
        {
            return new FileTransferEntry { DeviceId = DeviceWorkPadVM.Device.Device.Id, FromPath = from, ToPath = to, Direction = direction };
        }

        private List<FileSystemItem> SelectedRemote()
        {
            return lvRemote.SelectedItems.Cast<ListViewItem>().Select(i => (FileSystemItem)i.Tag).ToList();
        }

        private void tvRemote_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BrowseRemote(e.Node);
        }

        private void lvLocal_ItemActivate(object sender, EventArgs e)
        {
            var path = (string)lvLocal.SelectedItems[0].Tag;
            if (Directory.Exists(path)) ShowLocal(path);
        }

        private void btnLocalUp_Click(object sender, EventArgs e)
        {
            var parent = Path.GetDirectoryName(LocalFolder);
            if (parent != null) ShowLocal(parent);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            Upload(lvLocal.SelectedItems.Cast<ListViewItem>().Select(i => (string)i.Tag).Where(File.Exists));
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartUploads();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            Download(SelectedRemote());
        }

        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            CreateFolder("New folder");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var items = SelectedRemote();
            if (items.Count > 0) Delete(items);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel(lvQueue.SelectedItems.Cast<ListViewItem>().Select(i => (int)i.Tag).ToList());
        }

        private void lvRemote_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label != null) Rename((FileSystemItem)lvRemote.Items[e.Item].Tag, e.Label);
            e.CancelEdit = true;
        }

        private void timerStatus_Tick(object sender, EventArgs e)
        {
            FileTransferStatus?.Invoke(this, EventArgs.Empty);
        }
    }
}
