using System;

namespace Zalbevan
{
    /// <summary>
    /// The names of the device service's switches. Each switch is the marker file
    /// "ZalbevanDevService" + name in the common application data folder.
    /// </summary>
    public static class FileOptions
    {
        public const String TracingEnabled = "TracingEnabled";
        public const String LoggingEnabled = "LoggingEnabled";
        public const String VerboseLog = "VerboseLog";
        public const String WsLogs = "WsLogs";
        public const String DeviceMessageBusTracing = "DeviceMessageBusTracing";
        public const String TelemetryMessageBusTracing = "TelemetryMessageBusTracing";
        public const String SaveDeviceImages = "SaveDeviceImages";
    }
}
