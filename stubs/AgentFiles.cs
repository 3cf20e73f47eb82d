// Stand-in agent: serves each device's files from a folder on this machine (a copy of
// data/files made on first use), and carries out file operations there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlveNix.Mellalio.Core.Agent.FileManagement;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private readonly Dictionary<long, string> _browsedFolders = new Dictionary<long, string>();

        /// <summary>
        /// The folder on this machine that holds the device's files.
        /// </summary>
        public string DeviceFolder(long deviceId)
        {
            var root = Path.Combine(Path.GetTempPath(), "standin-device-" + deviceId);
            if (!Directory.Exists(root))
                CopyFolder(Path.Combine(DataFolder, "files"), root);
            return root;
        }

        /// <summary>
        /// Where a device's path (such as /reports/q1.txt) lies on this machine.
        /// </summary>
        public string LocalPath(long deviceId, string devicePath)
        {
            var parts = (devicePath ?? string.Empty).Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Contains("..")) throw new UnauthorizedAccessException("The path leaves the device's files.");
            return Path.Combine(new[] { DeviceFolder(deviceId) }.Concat(parts).ToArray());
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (var folder in Directory.GetDirectories(from))
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        private object BrowseFiles(Device device, TreeItemRequest request)
        {
            var folder = LocalPath(device.Id, request.Path);
            if (!Directory.Exists(folder))
                throw new DirectoryNotFoundException("The folder " + request.Path + " does not exist on " + device.HostName + ".");
            var devicePath = "/" + string.Join("/", (request.Path ?? "").Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries));
            var response = new TreeItemResponse { Root = devicePath };
            response.Nodes.AddRange(Directory.GetDirectories(folder).OrderBy(d => d).Select(d => new FileSystemItem
            {
                Name = Path.GetFileName(d),
                Path = devicePath.TrimEnd('/') + "/" + Path.GetFileName(d),
                IsDirectory = true,
                ContainsNodes = Directory.GetDirectories(d).Length > 0
            }));
            if (request.IncludeEntries)
            {
                _browsedFolders[device.Id] = folder;
                response.Entries = Directory.GetFiles(folder).OrderBy(f => f).Select(f => (object)new FileSystemItem
                {
                    Name = Path.GetFileName(f),
                    Path = devicePath.TrimEnd('/') + "/" + Path.GetFileName(f),
                    Size = new FileInfo(f).Length
                }).ToList();
            }
            return response;
        }

        /// <summary>
        /// Names already taken in the folder last listed get a free name suggested.
        /// </summary>
        private object ValidateFileNames(Device device, ValidateFileNameRequest request)
        {
            string folder;
            if (!_browsedFolders.TryGetValue(device.Id, out folder)) folder = DeviceFolder(device.Id);
            var response = new ValidateFileNameResponse();
            foreach (var name in request.FileNames)
            {
                var suggested = string.Empty;
                for (var n = 1; File.Exists(Path.Combine(folder, suggested.Length == 0 ? name : suggested)); n++)
                    suggested = Path.GetFileNameWithoutExtension(name) + " (" + n + ")" + Path.GetExtension(name);
                response.Files.Add(new ValidateFileName { FileName = name, SuggestedFileName = suggested });
            }
            return response;
        }

        private object ManageFiles(Device device, FileManagementRequest request)
        {
            var response = new FileManagementResponse { Request = request };
            try
            {
                var path = LocalPath(device.Id, request.Path);
                if (request is CreateDirectoryRequest)
                {
                    if (Directory.Exists(path)) throw new IOException("The folder " + request.Path + " already exists.");
                    Directory.CreateDirectory(path);
                }
                else if (request is RenameRequest)
                {
                    var target = Path.Combine(Path.GetDirectoryName(path), ((RenameRequest)request).NewName);
                    if (Directory.Exists(path)) Directory.Move(path, target);
                    else File.Move(path, target);
                }
                else if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
                else if (File.Exists(path))
                {
                    File.Delete(path);
                }
                else
                {
                    response.Status = FileManagementResponseStatus.NotFound;
                }
            }
            catch (Exception ex)
            {
                response.Status = FileManagementResponseStatus.Exception;
                response.ExceptionMessage = ex.Message;
            }
            return response;
        }

        private object ManageFilesTogether(Device device, CompositeFileManagementRequest request)
        {
            var response = new CompositeFileManagementResponse();
            response.ResponseList.AddRange(request.Requests.Select(r => (FileManagementResponse)ManageFiles(device, r)));
            var failed = response.ResponseList.FirstOrDefault(r => r.Status != FileManagementResponseStatus.Success);
            if (failed != null)
            {
                response.Status = failed.Status;
                response.ExceptionMessage = failed.ExceptionMessage ?? failed.Request.Path + ": " + failed.Status;
            }
            return response;
        }
    }
}
