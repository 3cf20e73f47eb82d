// Stand-in agent: scans its network (the hosts in data/deployhosts.txt, sent one by one through
// the server's scan event), keeps the deploy settings, and moves each deploy job through its
// states to a result; without credentials a job ends in the credentials error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AlveNix.Mellalio.Core.Agent.Deployment;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private readonly Dictionary<long, DeploySettings> _deploySettings = new Dictionary<long, DeploySettings>();
        private readonly Dictionary<long, List<DeployJob>> _deployJobs = new Dictionary<long, List<DeployJob>>();
        private readonly Dictionary<long, bool> _scanCancelled = new Dictionary<long, bool>();

        /// <summary>
        /// A host found by a device's scan (device session, host, scan complete).
        /// </summary>
        public event Action<string, ProbedDevice, bool> NetworkScanDevice;

        /// <summary>
        /// Milliseconds between two hosts of a scan, or two states of a deploy job.
        /// </summary>
        public int StepDelay { get; set; } = 300;

        private object Scan(Device device, NetworkScanRequest request)
        {
            lock (_scanCancelled) _scanCancelled[device.Id] = request.Cancel;
            if (request.Cancel) return true;
            var hosts = File.ReadAllLines(Path.Combine(DataFolder, "deployhosts.txt")).Where(l => l.Length > 0 && l[0] != '#').Select(l => l.Split('|')).ToList();
            new Thread(() =>
            {
                foreach (var f in hosts)
                {
                    Thread.Sleep(StepDelay);
                    lock (_scanCancelled) if (_scanCancelled[device.Id]) return;
                    NetworkScanDevice?.Invoke(device.DeviceSession, new ProbedDevice { HostName = f[0], MellalioInstalled = (MellalioInstallStatus)Enum.Parse(typeof(MellalioInstallStatus), f[1]), Version = f[2] }, false);
                }
                NetworkScanDevice?.Invoke(device.DeviceSession, null, true);
            }) { IsBackground = true }.Start();
            return true;
        }

        private object DeploySettingsOf(Device device, DeploySettingsRequest request)
        {
            lock (_deploySettings)
            {
                DeploySettings settings;
                if (request.Save != null)
                {
                    // With no new password typed, the stored one stays.
                    var password = !request.Save.HasPassword && _deploySettings.TryGetValue(device.Id, out settings) ? settings.Password : request.Save.Password;
                    _deploySettings[device.Id] = new DeploySettings(request.Save.AutomaticDeploy, request.Save.NetworkScanHours, request.Save.UserName, password, !string.IsNullOrEmpty(password), false);
                }
                return _deploySettings.TryGetValue(device.Id, out settings) ? settings : new DeploySettings(false, 1, string.Empty, string.Empty, false, false);
            }
        }

        private object Deploy(Device device, DeployRequest request)
        {
            var settings = (DeploySettings)DeploySettingsOf(device, new DeploySettingsRequest());
            var jobs = request.Hosts.Select(host => new DeployJob { Host = host, Result = (int)DeployReturnCode.WaitingToStart, StdError = string.Empty }).ToList();
            lock (_deployJobs)
            {
                if (!_deployJobs.ContainsKey(device.Id)) _deployJobs[device.Id] = new List<DeployJob>();
                _deployJobs[device.Id].RemoveAll(j => request.Hosts.Contains(j.Host));
                _deployJobs[device.Id].AddRange(jobs);
            }
            new Thread(() =>
            {
                foreach (var job in jobs)
                {
                    if (settings.HasPassword && settings.UserName.Length > 0)
                    {
                        foreach (var state in new[] { DeployReturnCode.DownloadingSetup, DeployReturnCode.Deploying })
                        {
                            Thread.Sleep(StepDelay);
                            lock (_deployJobs) job.Result = (int)state;
                        }
                    }
                    Thread.Sleep(StepDelay);
                    lock (_deployJobs)
                    {
                        job.TriedAt = DateTime.Now;
                        job.Result = (int)(settings.HasPassword && settings.UserName.Length > 0 ? DeployReturnCode.Ok : DeployReturnCode.ErrorCredentials);
                        job.StdError = job.Result == 0 ? "Agent installed on " + job.Host + " as " + settings.UserName + "." : "No credentials to log on to " + job.Host + ".";
                        job.InstallAttempted = true;
                    }
                }
            }) { IsBackground = true }.Start();
            return true;
        }

        private object DeployJobsOf(Device device, DeployJobsRequest request)
        {
            lock (_deployJobs)
            {
                List<DeployJob> jobs;
                return _deployJobs.TryGetValue(device.Id, out jobs)
                    ? jobs.Select(j => new DeployJob { Host = j.Host, InstallAttempted = j.InstallAttempted, Result = j.Result, TriedAt = j.TriedAt, StdError = j.StdError }).ToList()
                    : new List<DeployJob>();
            }
        }
    }
}
