using System;
using System.IO;
using System.Linq;

using log4net;
using log4net.Appender;

namespace Norrizo.MwAccess.Server
{
    /// <summary>
    /// A folder the client may browse, named by a path under a virtual root ("Log" or "Log/2024").
    /// The only root is "Log": the folder where the server's log4net file appenders write.
    /// </summary>
    public class VirtualDirectory
    {
        private readonly string[] parts;

        public VirtualDirectory(string dir)
        {
            parts = (dir ?? "").Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts[0] != "Log")
            {
                throw new ArgumentException("Unknown virtual directory: " + dir);
            }
            foreach (string part in parts)
            {
                AssertFileNameSafe(part);
            }
        }

        public string GetSystemDirectory()
        {
            string path = getLogDirectory();
            foreach (string part in parts.Skip(1))
            {
                path = Path.Combine(path, part);
            }
            return path;
        }

        public string[] GetVirtualDirectories()
        {
            return Directory.GetDirectories(GetSystemDirectory()).Where(p => IsVisibleFile(p)).Select(p => Path.GetFileName(p)).ToArray();
        }

        /// <summary>
        /// Hidden entries (dot names or the hidden attribute) are not shown.
        /// </summary>
        public static bool IsVisibleFile(string path)
        {
            return !Path.GetFileName(path).StartsWith(".") && (File.GetAttributes(path) & FileAttributes.Hidden) == 0;
        }

        /// <summary>
        /// A file name must be one plain name: no folder separators, no "." or "..", no invalid
        /// characters.
        /// </summary>
        public static void AssertFileNameSafe(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename) || filename == "." || filename == ".."
                || filename.IndexOfAny(new[] { '/', '\\' }) >= 0 || filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ArgumentException("Invalid file name: " + filename);
            }
        }

        private static string getLogDirectory()
        {
            FileAppender fileAppender = LogManager.GetRepository().GetAppenders().OfType<FileAppender>().FirstOrDefault();
            if (fileAppender == null)
            {
                throw new InvalidOperationException("No log file is configured");
            }
            return Path.GetDirectoryName(fileAppender.File);
        }
    }
}
