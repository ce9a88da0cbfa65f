using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace QuareTix.Common.DirectoryMethods
{
    /// <summary>
    /// Directory operations that wait for the file system.
    /// </summary>
    public static class AlsavexDirectory
    {
        /// <summary>
        /// What AreEqual compares of the files of two directories.
        /// </summary>
        public enum CompareMode
        {
            /// <summary>
            /// The same relative file names with the same attributes and sizes.
            /// </summary>
            AttributeFileSize,
        }

        /// <summary>
        /// Deletes the directory and returns only when it is gone, or throws once
        /// timeoutMilliseconds have passed without the deletion being done.
        /// </summary>
        public static void DeleteSynchronously(string path, bool recursive, int timeoutMilliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path, recursive);
                    }
                }
                catch (IOException) when (watch.ElapsedMilliseconds < timeoutMilliseconds)
                {
                }
                catch (UnauthorizedAccessException) when (watch.ElapsedMilliseconds < timeoutMilliseconds)
                {
                }

                if (!Directory.Exists(path))
                {
                    return;
                }

                if (watch.ElapsedMilliseconds >= timeoutMilliseconds)
                {
                    throw new IOException("The directory could not be deleted in time: " + path);
                }

                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// True when both directories hold the same files (by relative path) and these agree in
        /// what the mode compares.
        /// </summary>
        public static bool AreEqual(string pathA, string pathB, CompareMode mode)
        {
            if (!Directory.Exists(pathA) || !Directory.Exists(pathB))
            {
                return false;
            }

            var filesA = Directory.GetFiles(pathA, "*", SearchOption.AllDirectories).Select(f => f.Substring(pathA.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)).OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
            var filesB = Directory.GetFiles(pathB, "*", SearchOption.AllDirectories).Select(f => f.Substring(pathB.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)).OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
            if (!filesA.SequenceEqual(filesB, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }

            foreach (var file in filesA)
            {
                var infoA = new FileInfo(Path.Combine(pathA, file));
                var infoB = new FileInfo(Path.Combine(pathB, file));
                if (infoA.Attributes != infoB.Attributes || infoA.Length != infoB.Length)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
