// Stand-in for the jobs the server offers (data/jobs.txt): running one runs its command line
// through /bin/sh on this machine and returns its output. Waking devices marks them online in the
// stand-in server (no packet leaves this machine).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        /// <summary>
        /// The jobs ("job") or apps ("app") of the data file.
        /// </summary>
        public List<SoftwareJobComponent> Offered(string kind)
        {
            return File.ReadAllLines(Path.Combine(DataFolder, "jobs.txt")).Where(l => l.StartsWith(kind + "|")).Select(l => l.Split('|')).Select(f => new SoftwareJobComponent
            {
                Id = f[1],
                Name = f[2],
                CommandLine = f[3],
                Parameters = f.Length > 4 ? f[4].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList() : new List<string>()
            }).ToList();
        }

        /// <summary>
        /// Runs a command line through /bin/sh; the result is its output, or the failure and output.
        /// </summary>
        public static string RunCommandLine(string commandLine)
        {
            var info = new ProcessStartInfo("/bin/sh", "-s") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                process.StandardInput.WriteLine("exec 2>&1");
                process.StandardInput.WriteLine(commandLine);
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEnd().TrimEnd();
                process.WaitForExit();
                return process.ExitCode == 0 ? output : "Failed (exit code " + process.ExitCode + "): " + output;
            }
        }

        private object ListJobs(Device device, JobsRequest request)
        {
            return Offered("job");
        }

        private object RunJob(Device device, RunJobRequest request)
        {
            var job = Offered("job").Single(j => j.Id == request.Id);
            var commandLine = job.CommandLine;
            foreach (var value in request.Vars ?? new Dictionary<string, string>())
                commandLine = commandLine.Replace("{" + value.Key + "}", value.Value);
            return RunCommandLine(commandLine);
        }

        private object WakeOnLan(Device device, WakeOnLanRequest request)
        {
            foreach (var id in request.DeviceIds)
                FindDevice(id).Online = true;
            return true;
        }
    }
}
