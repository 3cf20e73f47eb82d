// Stand-in for the Core relay and CSM link managers and the local agent's GUI service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using AlveNix.Mellalio.Core.Communications;

namespace AlveNix.Mellalio.Core.Agent
{
    /// <summary>
    /// Opens relay links to devices: a real listening port on 127.0.0.1 for each.
    /// </summary>
    public class RelayManage
    {
        private readonly StandInServer _server;
        private readonly Dictionary<string, TcpListener> _links = new Dictionary<string, TcpListener>();

        internal RelayManage(StandInServer server)
        {
            _server = server;
        }

        public ChangeRelayResponse AddListeningRelayLink(CommsTypeEnum commsType, long deviceId, int remotePort, string address, string password)
        {
            Device device;
            try
            {
                device = _server.Reach(deviceId);
            }
            catch (Exception ex)
            {
                return new ChangeRelayResponse(ex.Message, 0, false, password, false);
            }
            var listener = new TcpListener(IPAddress.Parse(address), 0);
            listener.Start();
            Remove(device.DeviceSession);
            _links[device.DeviceSession] = listener;
            new Thread(() => Answer(listener, device)) { IsBackground = true }.Start();
            return new ChangeRelayResponse(commsType + " relay to " + device.HostName + ":" + remotePort, ((IPEndPoint)listener.LocalEndpoint).Port, true, password, commsType == CommsTypeEnum.Rdp);
        }

        /// <summary>
        /// Answers for the device on each connection to the link: a remote desktop logon against
        /// the device's accounts, or the screen a VNC viewer sees.
        /// </summary>
        private void Answer(TcpListener listener, Device device)
        {
            var accounts = File.ReadAllLines(Path.Combine(_server.DataFolder, "accounts.txt")).Where(l => l.StartsWith(device.Id + "|")).Select(l => l.Split('|')).ToList();
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                var stream = client.GetStream();
                var request = (new StreamReader(stream).ReadLine() ?? "").Split(' ');
                var writer = new StreamWriter(stream) { AutoFlush = true };
                if (request[0] == "VNC")
                    writer.WriteLine("SCREEN " + device.HostName + " 2");
                else if (request.Length > 2 && accounts.Any(a => a[1] == request[1] && a[2] == request[2]))
                    writer.WriteLine("OK " + request[1] + "@" + device.HostName + (request.Length > 3 ? " (console)" : ""));
                else
                    writer.WriteLine("FAIL");
            }
        }

        internal void Remove(string deviceSession)
        {
            TcpListener listener;
            if (_links.TryGetValue(deviceSession, out listener))
            {
                listener.Stop();
                _links.Remove(deviceSession);
            }
        }
    }

    /// <summary>
    /// The GUI side of the local agent service and of the CSM link.
    /// </summary>
    public partial class GuiService
    {
        private readonly StandInServer _server;

        internal GuiService(StandInServer server)
        {
            _server = server;
            Sent = new List<KeyValuePair<string, ChatMessage>>();
        }

        public bool PrivacyModeSetting { get; set; }

        /// <summary>
        /// What each device session's user was sent, in order.
        /// </summary>
        public List<KeyValuePair<string, ChatMessage>> Sent { get; }

        /// <summary>
        /// Delivers a chat message to the user of a device session; throws when offline.
        /// </summary>
        public void Request(string deviceSession, ChatMessage message, bool note)
        {
            if (!_server.Online) throw new InvalidOperationException("The server cannot be reached.");
            lock (Sent) Sent.Add(new KeyValuePair<string, ChatMessage>(deviceSession, message));
        }
    }

    public partial class GuiService
    {
        private readonly List<FileTransferStatus> _transfers = new List<FileTransferStatus>();

        /// <summary>
        /// Queues the files and copies them one by one on a worker thread.
        /// </summary>
        public void AddFiles(IEnumerable<FileManagement.WorkBits.FileTransferEntry> files)
        {
            var queued = new List<FileTransferStatus>();
            lock (_transfers)
            {
                foreach (var file in files)
                {
                    // The device's side of a transfer lies in the device's folder on this machine.
                    var upload = file.Direction == FileManagement.WorkBits.FileTransferDirection.AddFiles;
                    var status = new FileTransferStatus
                    {
                        Id = _transfers.Count + 1,
                        FromPath = upload ? file.FromPath : _server.LocalPath(file.DeviceId, file.FromPath),
                        ToPath = upload ? _server.LocalPath(file.DeviceId, file.ToPath) : file.ToPath
                    };
                    _transfers.Add(status);
                    queued.Add(status);
                }
            }
            ThreadPool.QueueUserWorkItem(_ =>
            {
                foreach (var status in queued)
                {
                    if (status.Cancelled) continue;
                    try
                    {
                        Copy(status);
                    }
                    catch (Exception ex)
                    {
                        status.Error = ex.Message;
                    }
                }
            });
        }

        /// <summary>
        /// Bytes a transfer moves a second, so that a person can follow and cancel it.
        /// </summary>
        private const int BytesPerSecond = 1 << 20;

        private void Copy(FileTransferStatus status)
        {
            using (var from = File.OpenRead(status.FromPath))
            using (var to = File.Create(status.ToPath))
            {
                var buffer = new byte[BytesPerSecond / 20];
                int read;
                while (!status.Cancelled && (read = from.Read(buffer, 0, buffer.Length)) > 0)
                {
                    to.Write(buffer, 0, read);
                    status.Percent = (int)(100 * from.Position / Math.Max(1, from.Length));
                    Thread.Sleep(50);
                }
                status.Percent = status.Cancelled ? status.Percent : 100;
            }
            if (status.Cancelled) File.Delete(status.ToPath);
        }

        public void CancelTransfer(IEnumerable<int> ids)
        {
            lock (_transfers)
            {
                foreach (var status in _transfers.Where(t => ids.Contains(t.Id) && t.Percent < 100))
                    status.Cancelled = true;
            }
        }

        public IEnumerable<FileTransferStatus> GetStatus()
        {
            lock (_transfers) return _transfers.ToList();
        }
    }

    public partial class GuiService
    {
        private string _runningApp;

        /// <summary>
        /// The apps offered to this machine's user.
        /// </summary>
        public List<SoftwareJobComponent> GetOfflineJobs()
        {
            return _server.Offered("app");
        }

        /// <summary>
        /// Runs an app here, on a worker thread; RunningOfflineJob names it until it ends.
        /// </summary>
        public void RunOfflineJob(SoftwareJobComponent job)
        {
            _runningApp = job.Id;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                StandInServer.RunCommandLine(job.CommandLine);
                _runningApp = null;
            });
        }

        public string RunningOfflineJob
        {
            get { return _runningApp; }
        }
    }

    public static class MellalioServiceConnection
    {
        public static GuiService GuiService
        {
            get { return CoreLink.Server.CsLinkManage; }
        }
    }
}
