namespace QuareTix.Common.FileMethods
{
    using System.IO;

    /// <summary>
    /// Copies a folder with all its files and subfolders; files already in the target are
    /// overwritten.
    /// </summary>
    public static class CopyDir
    {
        public static void Copy(string sourceDirectory, string targetDirectory)
        {
            Directory.CreateDirectory(targetDirectory);
            foreach (var file in Directory.GetFiles(sourceDirectory))
            {
                File.Copy(file, Path.Combine(targetDirectory, Path.GetFileName(file)), true);
            }

            foreach (var directory in Directory.GetDirectories(sourceDirectory))
            {
                Copy(directory, Path.Combine(targetDirectory, Path.GetFileName(directory)));
            }
        }
    }
}
