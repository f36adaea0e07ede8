// Stand-in for the Windows service manager (System.ServiceProcess.ServiceController), which the server manager
// uses to find and start the SQL Server service. Mono does not implement it on this machine, and this machine
// runs no Windows services: the list of services is empty, and a service asked for by name is not found, as
// Windows answers for a service that is not installed.
using System;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1, StartPending = 2, StopPending = 3, Running = 4, ContinuePending = 5, PausePending = 6, Paused = 7
    }

    public class ServiceController
    {
        private readonly string serviceName;

        public ServiceController(string name)
        {
            serviceName = name;
        }

        /// <summary>The Windows services installed here: none.</summary>
        public static ServiceController[] GetServices()
        {
            return new ServiceController[0];
        }

        public string DisplayName
        {
            get { throw NotFound(); }
        }

        public ServiceControllerStatus Status
        {
            get { throw NotFound(); }
        }

        public void Start()
        {
            throw NotFound();
        }

        private InvalidOperationException NotFound()
        {
            return new InvalidOperationException("Service " + serviceName + " was not found on computer '.'.");
        }
    }
}
