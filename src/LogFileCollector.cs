using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Zalbevan
{
    /// <summary>
    /// Saves material for a report into a folder, so that Collect logs takes it along.
    /// </summary>
    public class LogFileCollector
    {
        private readonly String targetDirectory;

        /// <summary>
        /// The folder to write to; null means the log folder.
        /// </summary>
        public LogFileCollector(String targetDirectory)
        {
            this.targetDirectory = targetDirectory ?? Tracer.GetLogFileDirectory();
        }

        /// <summary>
        /// Captures the whole screen into a PNG named with the date and time. A failure is traced.
        /// </summary>
        public void SaveScreenshot()
        {
            try
            {
                var bounds = Screen.PrimaryScreen.Bounds;
                using(var bitmap = new Bitmap(bounds.Width, bounds.Height))
                {
                    using(var graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                    }
                    Directory.CreateDirectory(this.targetDirectory);
                    bitmap.Save(Path.Combine(this.targetDirectory, $"Screenshot_{DateTime.Now:yyyy-MM-dd_HH-mm-ss}.png"), ImageFormat.Png);
                }
            }
            catch(Exception ex)
            {
                Tracer.Trace(ex, "Saving the screenshot failed");
            }
        }
    }
}
