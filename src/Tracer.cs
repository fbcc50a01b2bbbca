using System;
using System.IO;

namespace Zalbevan
{
    /// <summary>
    /// Knows the device service's log folder and writes failures into it.
    /// </summary>
    public static class Tracer
    {
        /// <summary>
        /// The device service's log folder, in the common application data folder beside the
        /// switch files.
        /// </summary>
        public static String GetLogFileDirectory()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZalbevanDevService", "Logs");
        }

        /// <summary>
        /// Appends the time, the message and the exception to Trace.log in the log folder, creating
        /// the folder when it is missing.
        /// </summary>
        public static void Trace(Exception exception, String message)
        {
            var logDirectory = GetLogFileDirectory();
            Directory.CreateDirectory(logDirectory);
            File.AppendAllText(Path.Combine(logDirectory, "Trace.log"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}: {exception}{Environment.NewLine}");
        }
    }
}
