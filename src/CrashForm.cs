using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace Zalbevan
{
    /// <summary>
    /// Collects the log files for a report.
    /// </summary>
    public static class CrashForm
    {
        /// <summary>
        /// Packs the log folder into a zip on the Desktop, named with the date and time. A failure
        /// is traced; with showUserMessages a message box names the zip or the failure.
        /// </summary>
        public static void PackLogFiles(Boolean showUserMessages)
        {
            try
            {
                // Checked first, because ZipFile writes the empty zip before it finds the folder missing.
                var logDirectory = Tracer.GetLogFileDirectory();
                if(!Directory.Exists(logDirectory))
                {
                    throw new DirectoryNotFoundException($"The log folder {logDirectory} does not exist.");
                }

                var desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                Directory.CreateDirectory(desktop);
                var zipPath = Path.Combine(desktop, $"ZalbevanLogs_{DateTime.Now:yyyy-MM-dd_HH-mm-ss}.zip");
                ZipFile.CreateFromDirectory(logDirectory, zipPath);
                if(showUserMessages)
                {
                    MessageBox.Show("The log files were collected in " + zipPath, "Collect logs");
                }
            }
            catch(Exception ex)
            {
                Tracer.Trace(ex, "Collecting the log files failed");
                if(showUserMessages)
                {
                    MessageBox.Show("Collecting the log files failed: " + ex.Message, "Collect logs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
