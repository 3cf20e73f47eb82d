// Stand-in agent: task manager and command shell carried out on this machine: its processes and
// load from the system, kill for real, commands through /bin/sh in a folder kept per session.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private long[] _lastCpu;
        private readonly Dictionary<string, string> _shellFolders = new Dictionary<string, string>();

        private object ReadTaskManager(Device device, TaskManagerRequest request)
        {
            var cpu = File.ReadLines("/proc/stat").First().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(long.Parse).ToArray();
            double percent = 0;
            if (_lastCpu != null)
            {
                var total = cpu.Sum() - _lastCpu.Sum();
                var idle = cpu[3] + cpu[4] - _lastCpu[3] - _lastCpu[4];
                percent = total == 0 ? 0 : 100.0 * (total - idle) / total;
            }
            _lastCpu = cpu;
            Func<string, long> memory = name => long.Parse(ReadLine("/proc/meminfo", name).Split(' ')[0]) * 1024;
            return new TaskManagerResponse
            {
                ReadingTime = DateTime.Now,
                CpuPercent = percent,
                MemoryTotal = memory("MemTotal:"),
                MemoryUsed = memory("MemTotal:") - memory("MemAvailable:"),
                Processes = Process.GetProcesses().Select(ProcessDataOf).Where(p => p != null).OrderBy(p => p.Name).ToList()
            };
        }

        /// <summary>
        /// Null for a process that exits while it is read: it is left out of the list.
        /// </summary>
        private static ProcessData ProcessDataOf(Process process)
        {
            try
            {
                return new ProcessData { Id = process.Id, Name = process.ProcessName, Memory = process.WorkingSet64 };
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        private object KillProcesses(Device device, KillProcessRequest request)
        {
            foreach (var id in request.ProcessIds)
            {
                using (var process = Process.GetProcessById(id))
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
            }
            return true;
        }

        private string ShellFolder(string deviceSession)
        {
            string folder;
            if (!_shellFolders.TryGetValue(deviceSession, out folder))
            {
                folder = Path.Combine(Path.GetTempPath(), "standin-shell-" + deviceSession + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(folder);
                _shellFolders[deviceSession] = folder;
            }
            return folder;
        }

        /// <summary>
        /// Takes the command; its output is sent back later through the CmdShell event.
        /// </summary>
        private object RunShellCommand(Device device, CmdShellRequest request)
        {
            var folder = ShellFolder(request.DeviceSession);
            var command = request.Command.Trim();
            if (command == "cd" || command.StartsWith("cd ", StringComparison.Ordinal))
            {
                var target = command.Length > 2 ? Path.GetFullPath(Path.Combine(folder, command.Substring(3).Trim())) : folder;
                var output = Directory.Exists(target) ? string.Empty : "cd: " + command.Substring(3).Trim() + ": No such file or directory\n";
                if (output.Length == 0) _shellFolders[request.DeviceSession] = target;
                RaiseCmdShell(new CmdShellData { DeviceSession = request.DeviceSession, Text = "$ " + command + "\n" + output });
                return true;
            }
            new Thread(() =>
            {
                // The command goes in on standard input, so no quoting is needed.
                var info = new ProcessStartInfo("/bin/sh", "-s")
                {
                    WorkingDirectory = folder,
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                };
                using (var process = Process.Start(info))
                {
                    process.StandardInput.WriteLine("exec 2>&1");
                    process.StandardInput.WriteLine(command);
                    process.StandardInput.Close();
                    var output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    RaiseCmdShell(new CmdShellData { DeviceSession = request.DeviceSession, Text = "$ " + command + "\n" + output });
                }
            }) { IsBackground = true }.Start();
            return true;
        }

        private object CompleteShellName(Device device, CmdShellCompletionRequest request)
        {
            var folder = ShellFolder(request.DeviceSession);
            var names = Directory.GetDirectories(folder).AsEnumerable();
            if (request.Files) names = names.Concat(Directory.GetFiles(folder));
            return names.Select(Path.GetFileName).Where(n => n.StartsWith(request.Prefix, StringComparison.Ordinal)).OrderBy(n => n).ToList();
        }
    }
}
