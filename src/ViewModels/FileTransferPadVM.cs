/*
 * Connects a file-transfer pad view to the remote service that moves files and manages a device's
 * file system. InitializeView subscribes to the view's events. Each handler then starts background
 * work: either a BackgroundWorker calling the GUI service, or a RemoteMellalioService call that
 * takes a completion handler. Completion handlers pass results back to the view, or report
 * failures through View.Error. File-management results are also raised to subscribers of the two
 * callback events, split by success or failure status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using AlveNix.Mellalio.Core;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Agent.FileManagement;
using AlveNix.Mellalio.Core.Agent.FileManagement.WorkBits;
using AlveNix.Mellalio.Core.Tray;
using static AlveNix.Mellalio.Tray.ActivityTracking.ActivityLog;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Extensions;
using AlveNix.Mellalio.Tray.Model;
using AlveNix.Mellalio.Tray.Properties;
using AlveNix.Mellalio.Tray.Views;
using IFileTransferPadView = AlveNix.Mellalio.Tray.Views.IFileTransferPadView;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    internal class FileTransferPadVM : RemoteToolPadVM
    {
        /// <summary>
        /// Raised once per successful file-management request, carrying the request that succeeded;
        /// for a composite action, once per successful sub-request.
        /// </summary>
        public event EventHandler<FileManagementRequestCallbackArgs> ProcessResponceCallback;
        /// <summary>
        /// Raised with the whole response when a file-management call returns a non-success status.
        /// </summary>
        public event EventHandler<FileManagementResponceCallbackArgs> ProcessExceptionCallback;

        public FileTransferPadVM(Presenters.DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM)
            : base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {
        }

        /// <summary>
        /// Hooks up the events.
        /// </summary>
        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            // The base call must run first, because the casts below use the View it sets; each
            // cast fails if that view does not implement IFileTransferPadView.
            base.InitializeView(deviceWorkPadView);

            ((IFileTransferPadView)View).FileTransferStatus += FileTransferPadVM_FileTransferStatus;
            ((IFileTransferPadView)View).TreeBrowse += FileTransferPadVM_TreeBrowse;
            ((IFileTransferPadView)View).AddFiles += FileTransferPadVM_AddFiles;
            ((IFileTransferPadView)View).RemoveFiles += FileTransferPadVM_RemoveFiles;
            ((IFileTransferPadView)View).ValidateFiles += FileTransferPadVM_ValidateFiles;
            ((IFileTransferPadView)View).NewDirectory += FileTransferPadVM_NewDirectory;
            ((IFileTransferPadView)View).CompositeActions += FileTransferPadVM_CompositeAction;
            ((IFileTransferPadView)View).RenameItem += FileTransferPadVm_RenameItem;
            ((IFileTransferPadView)View).FileOperation += FileTransferPadVM_FileOperation;
            ((IFileTransferPadView)View).DownloadDirectory += FileTransferPadVM_DownloadDirectoryContent;
        }

        #region File Transfer

        /// <summary>
        /// Cancels the transfers whose ids the view passes, off the calling thread; only a failure
        /// is reported back, through View.Error.
        /// </summary>
        internal void FileTransferPadVM_RemoveFiles(object sender, FileTransferCancelArgs e)
        {
            using (var worker = new BackgroundWorker())
            {
                // DoWork runs on a thread-pool thread, so the view must not be touched here; the
                // view is used only in RunWorkerCompleted.
                worker.DoWork += (s, args) => MellalioServiceConnection.GuiService.CancelTransfer(e.Ids);
                worker.RunWorkerCompleted += (s, args) =>
                {
                    if (args.Error != null)
                    {
                        View.Error(args.Error.Message);
                    }
                };
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Writes one activity-log line per file being moved: uploads use the upload template,
        /// downloads use the download template. The timestamp, source path and destination path are
        /// passed in that order. A file with any other direction adds no entry.
        /// </summary>
        private void LogActivity(FileTransferFilesArgs e)
        {
            foreach (var file in e.Files)
            {
                if (file.Direction == FileTransferDirection.AddFiles)
                {
                    // The null-conditional chain skips logging without error when there is no
                    // device or it has no activity tracker.
                    Device?.ActivityTracker?.AddActivity(ActivityLogType.FileTransfer,
                        string.Format(CultureInfo.InvariantCulture, Resources.activity_tracking_file_management_file_upload, DateTime.Now, file.FromPath, file.ToPath));
                }
                else if (file.Direction == FileTransferDirection.GetFiles)
                {
                    Device?.ActivityTracker?.AddActivity(ActivityLogType.FileTransfer,
                        string.Format(CultureInfo.InvariantCulture, Resources.activity_tracking_file_management_file_download, DateTime.Now, file.FromPath, file.ToPath));
                }
            }
        }

        /// <summary>
        /// Logging happens before the transfer is queued, so the entries are written even if the
        /// AddFiles call later fails.
        /// </summary>
        internal void FileTransferPadVM_AddFiles(object sender, FileTransferFilesArgs e)
        {
            LogActivity(e);

            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += (s, args) => MellalioServiceConnection.GuiService.AddFiles(e.Files);
                worker.RunWorkerCompleted += (s, args) =>
                {
                    if (args.Error != null)
                    {
                        View.Error(args.Error.Message);
                    }
                };
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Asks the device for one level of its file tree. The requesting node (e.Node) is captured
        /// so the view can attach the returned items to the node that asked for them.
        /// </summary>
        internal void FileTransferPadVM_TreeBrowse(object sender, TreeItemRequestArgs e)
        {
            var mellalio = new RemoteMellalioService(Device);
            RunWorkerCompletedEventHandler onComplete =
                (s, args) =>
                {
                    if (args.Error == null)
                    {
                        // On success the worker result holds a TreeItemResponse; the cast throws
                        // if the service returns any other type.
                        var files = (TreeItemResponse)args.Result;
                        ((IFileTransferPadView) View).TreeBrowseResponse(files, e.Node);
                    }
                    else
                    {
                        View.Error(args.Error.Message);
                    }
                };
            mellalio.FileTransferTreeBrowse(onComplete, e.TreeItemRequest);
        }

        /// <summary>
        /// Polls the service for the state of current transfers and pushes it to the view.
        /// </summary>
        internal void FileTransferPadVM_FileTransferStatus(object sender, EventArgs e)
        {
            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += (s, args) => { args.Result = MellalioServiceConnection.GuiService.GetStatus(); };
                worker.RunWorkerCompleted += (s, args) =>
                {
                    // A failed status query is not shown as an error; the view gets
                    // StatusUpdate(null) and must treat null as "no status available".
                    if (args.Error == null)
                    {
                        ((IFileTransferPadView)View).StatusUpdate((IEnumerable<FileTransferStatus>)args.Result);
                    }
                    else
                    {
                        ((IFileTransferPadView)View).StatusUpdate(null);
                    }
                };
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Shows a tree response that was fetched elsewhere; the null node tells the view it has no
        /// parent node to attach the items to.
        /// </summary>
        public void ShowFileTransfer(TreeItemResponse treeItemResponse)
        {
            ((IFileTransferPadView)View).TreeBrowseResponse(treeItemResponse, null);
        }

        /// <summary>
        /// Sends the destination file names to the device for checking. It then edits args.Files in
        /// place when the reply arrives, so whoever raised the event sees the changed list only
        /// after the asynchronous check completes.
        /// </summary>
        private void FileTransferPadVM_ValidateFiles(object sender, FileTransferValidateFilesArgs args)
        {
            RunWorkerCompletedEventHandler onComplete =
                (s, result) =>
                    {
                        if (result.Error == null)
                        {
                            var validateResponse = (ValidateFileNameResponse)result.Result;
                            foreach (var file in validateResponse.Files)
                            {
                                // An empty or missing suggested name means the device accepted
                                // that file name, so the entry is left unchanged.
                                if (!string.IsNullOrEmpty(file.SuggestedFileName))
                                {
                                    var originalFileName = file.FileName;
                                    // Entries are matched on file name alone, so when two entries
                                    // share a name only the first one is renamed or removed.
                                    var fileTransferEntry = args.Files.FirstOrDefault(d => Path.GetFileName(d.ToPath) == originalFileName);
                                    if (fileTransferEntry != null)
                                    {
                                        // Asks the user whether to accept the suggested name. For
                                        // example, with ToPath C:\Upload\report.txt and suggestion
                                        // report_1.txt, accepting keeps the folder and gives
                                        // C:\Upload\report_1.txt.
                                        if (((IFileTransferPadView)View).AcceptToRenameWrongFilename(file.FileName, file.SuggestedFileName))
                                        {
                                            fileTransferEntry.ToPath = Path.Combine(Path.GetDirectoryName(fileTransferEntry.ToPath), file.SuggestedFileName);
                                        }
                                        else
                                        {
                                            // Declining drops the file from the list, so it is
                                            // left out of whatever the caller does with that list
                                            // afterwards.
                                            args.Files.Remove(fileTransferEntry);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            View.Error(result.Error.Message);
                        }
                    };

            var mellalio = new RemoteMellalioService(Device);
            // Only bare file names are sent, via Path.GetFileName; the device checks names, not
            // full destination paths.
            mellalio.ValidateFilename(onComplete, args.Files.Select(a => Path.GetFileName(a.ToPath)));
        }

        #endregion

        #region file management
        /// <summary>
        /// Creates a directory on the device. The `as` cast passes null to FileManagement when the
        /// request is not a CreateDirectoryRequest.
        /// </summary>
        private void FileTransferPadVM_NewDirectory(object sender, FileManagementRequestArgs args)
        {
            RunWorkerCompletedEventHandler onComplete =
                (s, result) =>
                {
                    if (result.Error == null)
                    {
                        var response = (FileManagementResponse)result.Result;
                        // Anything other than Success, including Exception, is raised through
                        // ProcessExceptionCallback, not through View.Error. View.Error is kept for
                        // transport failures caught by the worker.
                        if (response.Status == FileManagementResponseStatus.Success)
                        {
                            ProcessResponce(response);
                        }
                        else
                        {
                            ProcessException(response);
                        }
                    }
                    else
                    {
                        View.Error(result.Error.Message);
                    }
                };

            var mellalio = new RemoteMellalioService(Device);
            mellalio.FileManagement(onComplete, args.Request as CreateDirectoryRequest);
        }

        /// <summary>
        /// Generic file-management operation; it has the same success and failure routing as
        /// creating a directory, but passes the request through without a cast.
        /// </summary>
        private void FileTransferPadVM_FileOperation(object sender, FileManagementRequestArgs args)
        {
            RunWorkerCompletedEventHandler onComplete =
                (s, result) =>
                {
                    if (result.Error == null)
                    {
                        var response = (FileManagementResponse)result.Result;
                        if (response.Status == FileManagementResponseStatus.Success)
                        {
                            ProcessResponce(response);
                        }
                        else
                        {
                            ProcessException(response);
                        }
                    }
                    else
                    {
                        View.Error(result.Error.Message);
                    }
                };

            var mellalio = new RemoteMellalioService(Device);
            mellalio.FileManagement(onComplete, args.Request);
        }

        /// <summary>
        /// Runs several file operations as one request, where the overall status can fail while
        /// individual items succeed.
        /// </summary>
        private void FileTransferPadVM_CompositeAction(object sender, CompositeFileManagementRequestArgs args)
        {
            RunWorkerCompletedEventHandler onComplete =
                (s, result) =>
                {
                    if (result.Error == null)
                    {
                        var response = (CompositeFileManagementResponse)result.Result;
                        // There is no else here: after a failure is reported, ProcessResponce
                        // still runs, so the items that did succeed are reported one by one.
                        if (response.Status != FileManagementResponseStatus.Success)
                        {
                            ProcessException(response);
                        }
                        ProcessResponce(response);
                    }
                    else
                    {
                        View.Error(result.Error.Message);
                    }
                };
            var mellalio = new RemoteMellalioService(Device);
            mellalio.FileManagementCompositeAction(onComplete, args.Request);
        }

        /// <summary>
        /// Rename goes through the same FileManagement call as other operations; only the view
        /// event that triggers it differs.
        /// </summary>
        private void FileTransferPadVm_RenameItem(object sender, FileManagementRequestArgs args)
        {
            RunWorkerCompletedEventHandler onComplete =
                (s, result) =>
                {
                    if (result.Error == null)
                    {
                        var response = (FileManagementResponse)result.Result;
                        if (response.Status == FileManagementResponseStatus.Success)
                        {
                            ProcessResponce(response);
                        }
                        else
                        {
                            ProcessException(response);
                        }
                    }
                    else
                    {
                        View.Error(result.Error.Message);
                    }
                };

            var mellalio = new RemoteMellalioService(Device);
            mellalio.FileManagement(onComplete, args.Request);
        }

        /// <summary>
        /// For Exception status the service's message text is returned; any other status is turned
        /// into its enum name, for example "Success".
        /// </summary>
        private string GetErrorMessage(FileManagementResponse responce)
        {
            switch (responce.Status)
            {
                case FileManagementResponseStatus.Exception:
                    return responce.ExceptionMessage;
                default:
                    return responce.Status.ToString();
            }
        }


        /// <summary>
        /// Copying the delegate to a local first means a handler removed on another thread between
        /// the null check and the call cannot cause a null invocation.
        /// </summary>
        private void ProcessResponce(FileManagementResponse responce)
        {
            var callback = ProcessResponceCallback;
            if (responce is CompositeFileManagementResponse)
            {
                // Only sub-responses whose Status is Success raise the event, each with its own
                // Request, so subscribers never see failed items here.
                foreach (var item in ((CompositeFileManagementResponse)responce).ResponseList.Where(r => r.Status == FileManagementResponseStatus.Success))
                {
                    if (callback != null)
                    {
                        callback(this, new FileManagementRequestCallbackArgs(item.Request));
                    }
                }
            }
            else if (callback != null)
            {
                // A plain response raises the event once, with the request it answers.
                callback(this, new FileManagementRequestCallbackArgs(responce.Request));
            }

        }

        private void ProcessException(FileManagementResponse responce)
        {
            var callback = ProcessExceptionCallback;
            // The whole response is passed along, so subscribers can read its Status and
            // ExceptionMessage themselves.
            callback?.Invoke(this, new FileManagementResponceCallbackArgs(responce));
        }

        #endregion

        #region Download Directory Content

        /// <summary>
        /// Copies the contents of a remote directory into a local folder. The local folder is
        /// created first, then one level of the remote tree is fetched and handed to the view for
        /// copying.
        /// </summary>
        internal void FileTransferPadVM_DownloadDirectoryContent(object sender, TreeItemDownloadArgs e)
        {
            // Directory.CreateDirectory also creates any missing parent folders, so a deep local
            // target path works.
            if (!new DirectoryInfo(e.Path).Exists)
                Directory.CreateDirectory(e.Path);

            var mellalio = new RemoteMellalioService(Device);
            RunWorkerCompletedEventHandler onComplete =
                (s, args) =>
                {
                    if (args.Error == null)
                    {
                        // Sub-directories (Nodes) and files (Entries) are merged into one
                        // sequence. Union also removes items that are equal under default
                        // equality, so the same item is not copied twice.
                        var files = (TreeItemResponse)args.Result;
                        ((IFileTransferPadView) View).CopyToMyDevice(e.Path, files.Nodes.Cast<FileSystemItem>().Union(files.Entries.Cast<FileSystemItem>()));
                    }
                    else
                    {
                        View.Error(args.Error.Message);
                    }
                };
            mellalio.FileTransferTreeBrowse(onComplete, e.TreeItemRequest);

        }


        #endregion
    }
}
