// Stand-in agent: network control and monitoring of a node (a device, plainly stood in). SNMP get
// and walk are answered from the values the stand-in keeps for the node (data/snmp.txt); a ping
// pings 127.0.0.1 for real; results come back as network control log events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using AlveNix.Mellalio.Common.NetworkMonitoring;
using AlveNix.Mellalio.Core.Agent.NetworkControl;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private readonly Dictionary<string, long> _snmpCounters = new Dictionary<string, long>();
        private readonly Dictionary<string, DeviceSettings> _networkSettings = new Dictionary<string, DeviceSettings>();
        private readonly Dictionary<long, SnmpDocumentStruct> _snmpDocuments = new Dictionary<long, SnmpDocumentStruct>();

        private IEnumerable<string[]> SnmpData(string kind)
        {
            return File.ReadAllLines(Path.Combine(DataFolder, "snmp.txt")).Where(l => l.StartsWith(kind + "|")).Select(l => l.Split('|'));
        }

        /// <summary>
        /// The node's value of an OID now; counters count up on each read.
        /// </summary>
        public string SnmpGet(long nodeId, string oid)
        {
            var value = SnmpData("value").FirstOrDefault(f => f[1] == nodeId.ToString() && f[2] == oid);
            if (value == null) return null;
            if (!value[3].StartsWith("+")) return value[3];
            lock (_snmpCounters)
            {
                long count;
                _snmpCounters.TryGetValue(nodeId + oid, out count);
                _snmpCounters[nodeId + oid] = count + 1;
                return (long.Parse(value[3].Substring(1)) * (count + 1)).ToString();
            }
        }

        private object NetworkControlSettings(Device device, NetworkControlSettingsRequest request)
        {
            lock (_networkSettings)
            {
                var key = device.Id + "|" + request.NodeId + "|" + request.ControlType;
                if (request.Save != null) _networkSettings[key] = request.Save;
                DeviceSettings settings;
                return _networkSettings.TryGetValue(key, out settings) ? settings
                    : new DeviceSettings { NodeId = request.NodeId, Setting = new ControlTypeSetting { ControlType = request.ControlType, Community = "public", Oid = "1.3.6.1.2.1.1", Count = 3 } };
            }
        }

        private object StartNetworkControl(Device device, NetworkControlStartRequest request)
        {
            var setting = request.Settings.Setting;
            var node = FindDevice(request.Settings.NodeId);
            Action<string, bool> write = (message, finished) => RaiseNetworkControlLog(new TaskEventArgs { DeviceSession = device.DeviceSession, Message = message, ControlType = setting.ControlType, Finished = finished });
            Action<string> log = message => write(message, false);
            new Thread(() =>
            {
                if (setting.ControlType == "Ping")
                {
                    using (var ping = new Ping())
                    {
                        for (var i = 0; i < setting.Count; i++)
                        {
                            var reply = ping.Send("127.0.0.1", 2000);
                            log(string.Format("Reply from {0} ({1}): {2} in {3} ms", node.HostName, reply.Address, reply.Status, reply.RoundtripTime));
                        }
                    }
                }
                else
                {
                    var oids = setting.ControlType == "SnmpWalk"
                        ? SnmpData("value").Where(f => f[1] == node.Id.ToString() && f[2].StartsWith(setting.Oid)).Select(f => f[2]).ToList()
                        : new List<string> { setting.Oid };
                    if (setting.Community != "public")
                        log("No answer from " + node.HostName + ": the community is not accepted.");
                    else
                        foreach (var oid in oids)
                            log(oid + " = " + (SnmpGet(node.Id, oid) ?? "No such object"));
                }
                write(setting.ControlType + " on " + node.HostName + " finished.", true);
            }) { IsBackground = true }.Start();
            return true;
        }

        private SnmpDocumentStruct DocumentOf(Device device)
        {
            SnmpDocumentStruct document;
            if (!_snmpDocuments.TryGetValue(device.Id, out document))
            {
                document = new SnmpDocumentStruct();
                foreach (var f in SnmpData("monitor").Where(f => f[1] == device.Id.ToString()))
                {
                    var snmpDevice = document.Devices.FirstOrDefault(d => d.Name == f[2]);
                    if (snmpDevice == null) document.Devices.Add(snmpDevice = new SnmpDeviceStruct { Name = f[2], Address = f[3] });
                    snmpDevice.Monitors.Add(new SnmpMonitorStruct { Name = f[4], Oid = f[5] });
                }
                _snmpDocuments[device.Id] = document;
            }
            return document;
        }

        private static SnmpDocumentStruct Copy(SnmpDocumentStruct document)
        {
            var copy = new SnmpDocumentStruct();
            copy.Devices.AddRange(document.Devices.Select(d => new SnmpDeviceStruct
            {
                Name = d.Name,
                Address = d.Address,
                Monitors = d.Monitors.Select(m => new SnmpMonitorStruct { Name = m.Name, Oid = m.Oid, Value = m.Value }).ToList()
            }));
            return copy;
        }

        private object SnmpDocument(Device device, SnmpDocumentRequest request)
        {
            if (request.Push != null)
                _snmpDocuments[device.Id] = Copy(request.Push);
            return Copy(DocumentOf(device));
        }

        private object SnmpRefresh(Device device, SnmpRefreshRequest request)
        {
            var snmpDevice = DocumentOf(device).Devices.Single(d => d.Name == request.DeviceName);
            foreach (var monitor in snmpDevice.Monitors)
                monitor.Value = SnmpGet(device.Id, monitor.Oid) ?? "No such object";
            return Copy(DocumentOf(device));
        }
    }
}
