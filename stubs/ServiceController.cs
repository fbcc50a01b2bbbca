/*
 * Stand-in for the Windows service manager's System.ServiceProcess.ServiceController, built in its
 * place where the build is not on Windows (mono's throws NotImplementedException there). The service
 * named N is the program N.exe beside this one (stubs/ZalbevanDevService): Start runs it as a
 * process, handing on the start arguments, and keeps its process id in N.pid in the temp folder;
 * Status is Running while that process is alive; Stop ends it.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4,
    }

    public class ServiceController : IDisposable
    {
        private readonly String serviceName;

        public ServiceController(String name)
        {
            this.serviceName = name;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                return this.GetServiceProcess() != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
            }
        }

        private String PidFile
        {
            get
            {
                return Path.Combine(Path.GetTempPath(), this.serviceName + ".pid");
            }
        }

        /// <summary>
        /// Null when there is no process id or its process has ended.
        /// </summary>
        private Process GetServiceProcess()
        {
            try
            {
                var process = Process.GetProcessById(Int32.Parse(File.ReadAllText(this.PidFile)));
                return process.HasExited ? null : process;
            }
            catch(Exception)
            {
                return null;
            }
        }

        public void Start(String[] args)
        {
            var executable = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.serviceName + ".exe");
            var process = Process.Start(new ProcessStartInfo(executable, String.Join(" ", args)) { UseShellExecute = false });
            File.WriteAllText(this.PidFile, process.Id.ToString());
        }

        public void Stop()
        {
            this.GetServiceProcess()?.Kill();
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            var waited = Stopwatch.StartNew();
            while(this.Status != desiredStatus)
            {
                if(waited.Elapsed > timeout)
                {
                    throw new TimeoutException($"The service {this.serviceName} did not reach {desiredStatus}.");
                }
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
        }
    }
}
