using System;
using System.IO;
using System.IO.Pipes;

namespace Zalbevan.Service
{
    /// <summary>
    /// The device service's configuration windows.
    /// </summary>
    public enum ConfigurationWindowType
    {
        DeviceManagement,
    }

    /// <summary>
    /// Sends requests to the device service over its control bus, the named pipe that the service
    /// serves: one line a request, its name and the window type. Failures are traced, not thrown.
    /// </summary>
    public static class ControlBusClient
    {
        private const String PipeName = "ZalbevanDevService.ControlBus";
        private const Int32 ConnectTimeoutMilliseconds = 2000;

        public static void OpenConfigurationWindow(ConfigurationWindowType windowType)
        {
            Send("OpenConfigurationWindow", windowType);
        }

        public static void CloseConfigurationWindow(ConfigurationWindowType windowType)
        {
            Send("CloseConfigurationWindow", windowType);
        }

        private static void Send(String request, ConfigurationWindowType windowType)
        {
            try
            {
                using(var pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.Out))
                {
                    pipe.Connect(ConnectTimeoutMilliseconds);
                    using(var writer = new StreamWriter(pipe))
                    {
                        writer.WriteLine(request + " " + windowType);
                    }
                }
            }
            catch(Exception ex)
            {
                Tracer.Trace(ex, $"Could not send {request} {windowType} to the control bus");
            }
        }
    }
}
