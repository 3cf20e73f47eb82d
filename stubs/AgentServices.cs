// Stand-in agent: keeps each device's services (seeded from data/services.txt) and changes a
// service only when asked, refusing what the service control manager would refuse.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using WindowsAgent;

namespace AlveNix.Mellalio.Core.Agent
{
    public partial class StandInServer
    {
        private readonly Dictionary<long, List<ServiceInfoData>> _services = new Dictionary<long, List<ServiceInfoData>>();

        public List<ServiceInfoData> ServicesOf(Device device)
        {
            List<ServiceInfoData> services;
            if (!_services.TryGetValue(device.Id, out services))
            {
                services = File.ReadAllLines(Path.Combine(DataFolder, "services.txt")).Where(l => l.Length > 0 && l[0] != '#').Select(l => l.Split('|')).Select(f => new ServiceInfoData
                {
                    ServiceName = f[0],
                    DisplayName = f[1],
                    Description = f[2],
                    StartMode = f[3],
                    Status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), f[4]),
                    CanStop = f[5] == "yes",
                    CanPauseAndContinue = f[6] == "yes"
                }).ToList();
                _services[device.Id] = services;
            }
            return services;
        }

        private object ListServices(Device device, ServicesRequest request)
        {
            return ServicesOf(device).Select(Copy).ToList();
        }

        private object ChangeServiceStatus(Device device, ServiceStatusRequest request)
        {
            var service = ServicesOf(device).Single(s => s.ServiceName == request.ServiceName);
            if (request.Status == service.Status)
                throw new InvalidOperationException("The service " + service.DisplayName + " is already " + service.Status + ".");
            if (request.Status == ServiceControllerStatus.Running && service.StartMode == "Disabled")
                throw new InvalidOperationException("The service " + service.DisplayName + " is disabled.");
            if (request.Status == ServiceControllerStatus.Stopped && !service.CanStop)
                throw new InvalidOperationException("The service " + service.DisplayName + " cannot be stopped.");
            if (request.Status == ServiceControllerStatus.Paused && (!service.CanPauseAndContinue || service.Status != ServiceControllerStatus.Running))
                throw new InvalidOperationException("The service " + service.DisplayName + " cannot be paused.");
            service.Status = request.Status;
            AddEvent(device, "System", "Information", "Service Control Manager", "The " + service.DisplayName + " service entered the " + service.Status + " state.");
            return Copy(service);
        }

        private object ChangeServiceStartMode(Device device, ServiceStartModeRequest request)
        {
            var service = ServicesOf(device).Single(s => s.ServiceName == request.ServiceName);
            service.StartMode = request.StartMode;
            return Copy(service);
        }

        private static ServiceInfoData Copy(ServiceInfoData s)
        {
            return new ServiceInfoData { ServiceName = s.ServiceName, DisplayName = s.DisplayName, Description = s.Description, StartMode = s.StartMode, Status = s.Status, CanStop = s.CanStop && s.Status != ServiceControllerStatus.Stopped, CanPauseAndContinue = s.CanPauseAndContinue };
        }
    }
}
