using System;
using System.ServiceProcess;

namespace Zalbevan.Service
{
    /// <summary>
    /// Who asks the service to start; the service receives it as its start argument.
    /// </summary>
    public enum WhoContacts
    {
        App,
    }

    /// <summary>
    /// Starts, stops and queries the device service through the service manager. Failures are
    /// traced, not thrown.
    /// </summary>
    public static class ZalbevanTool
    {
        private const String ServiceName = "ZalbevanDevService";
        private static readonly TimeSpan StatusTimeout = TimeSpan.FromSeconds(30);

        public static void StartService(WhoContacts whoContacts)
        {
            SetStatus(ServiceControllerStatus.Running, controller => controller.Start(new[] { whoContacts.ToString() }));
        }

        public static void StopService()
        {
            SetStatus(ServiceControllerStatus.Stopped, controller => controller.Stop());
        }

        public static void RestartService()
        {
            StopService();
            StartService(WhoContacts.App);
        }

        /// <summary>
        /// False when the service is stopped or not installed.
        /// </summary>
        public static Boolean IsServiceRunning()
        {
            try
            {
                using(var controller = new ServiceController(ServiceName))
                {
                    return controller.Status == ServiceControllerStatus.Running;
                }
            }
            catch(Exception ex)
            {
                Tracer.Trace(ex, "Could not query the service " + ServiceName);
                return false;
            }
        }

        /// <summary>
        /// Runs the change unless the service already has the wanted status, then waits for it.
        /// </summary>
        private static void SetStatus(ServiceControllerStatus wantedStatus, Action<ServiceController> change)
        {
            try
            {
                using(var controller = new ServiceController(ServiceName))
                {
                    if(controller.Status != wantedStatus)
                    {
                        change(controller);
                    }
                    controller.WaitForStatus(wantedStatus, StatusTimeout);
                }
            }
            catch(Exception ex)
            {
                Tracer.Trace(ex, $"Could not bring the service {ServiceName} to {wantedStatus}");
            }
        }
    }
}
