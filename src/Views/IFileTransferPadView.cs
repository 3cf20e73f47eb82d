using System;
using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Agent.FileManagement;
using AlveNix.Mellalio.Tray.Core;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Views
{
    /// <summary>
    /// File transfer panel contract. Browse, transfer and file operations are raised as events, and
    /// the presenter answers through the methods.
    /// </summary>
    interface IFileTransferPadView
    {
        event EventHandler FileTransferStatus;
        event EventHandler<TreeItemRequestArgs> TreeBrowse;
        event EventHandler<FileTransferFilesArgs> AddFiles;
        event EventHandler<FileTransferCancelArgs> RemoveFiles;
        event EventHandler<FileTransferValidateFilesArgs> ValidateFiles;
        event EventHandler<FileManagementRequestArgs> NewDirectory;
        event EventHandler<FileManagementRequestArgs> RenameItem;
        event EventHandler<FileManagementRequestArgs> FileOperation;
        event EventHandler<CompositeFileManagementRequestArgs> CompositeActions;
        event EventHandler<TreeItemDownloadArgs> DownloadDirectory;
        /// <summary>
        /// The treeNode parameter names the node that the response fills.
        /// </summary>
        void TreeBrowseResponse(TreeItemResponse treeItemReponse, TreeNode treeNode);
        void StatusUpdate(IEnumerable<FileTransferStatus> status);
        /// <summary>
        /// Prompt the user to accept copying the files to the server with a different filename
        /// </summary>
        /// <param name="filename">The selected filename</param>
        /// <param name="suggestedFilename">A suggested filename already containing a version number</param>
        /// <returns>true if the user accepts copying to the suggested filename</returns>
        bool AcceptToRenameWrongFilename(string filename, string suggestedFilename);
        /// <summary>
        /// Begin copying item to the UI tab in the File manager, the items will be added permanantly in the GetMyDevices call
        /// </summary>
        /// <param name="toPath">The parent directory in the UI</param>
        /// <param name="items">Items to copy.</param>
        void CopyToMyDevice(string toPath, IEnumerable<FileSystemItem> items);
    }
}
