using System;
using System.IO;

namespace Zalbevan
{
    /// <summary>
    /// File operations for the switch files and the log folder.
    /// </summary>
    public static class IoHelpers
    {
        public static void CreateEmptyFile(String path)
        {
            File.WriteAllBytes(path, new Byte[0]);
        }

        /// <summary>
        /// A missing file is no error.
        /// </summary>
        public static void DeleteFile(String path)
        {
            if(File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Deletes the files and folders that the folder holds and keeps the folder; a missing
        /// folder has nothing to clear.
        /// </summary>
        public static void ClearDirectory(String path)
        {
            var directory = new DirectoryInfo(path);
            if(!directory.Exists)
            {
                return;
            }

            foreach(var file in directory.GetFiles())
            {
                file.Delete();
            }

            foreach(var subdirectory in directory.GetDirectories())
            {
                subdirectory.Delete(true);
            }
        }
    }
}
