// Part of the Aspose.Words stand-in: conversions between document formats are handed on to
// LibreOffice's headless converter (soffice; Debian package libreoffice-writer-nogui).
using System;
using System.Diagnostics;
using System.IO;

namespace Aspose.Words
{
    internal static class OfficeConverter
    {
        /// <summary>The LibreOffice program; SOFFICE overrides the one found on the PATH.</summary>
        static string Program => Environment.GetEnvironmentVariable("SOFFICE") ?? "soffice";

        internal static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "soffice-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Converts the file into outDir (a folder of the caller's) and returns the new file's path.</summary>
        internal static string Convert(string fileName, string targetExtension, string outDir)
        {
            string profile = new Uri(Path.Combine(outDir, "profile")).AbsoluteUri;
            var info = new ProcessStartInfo(Program,
                "-env:UserInstallation=" + profile + " --headless --norestore --convert-to " + targetExtension +
                " --outdir \"" + outDir + "\" \"" + Path.GetFullPath(fileName) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true
            };

            using (Process process = Process.Start(info))
            {
                string error = process.StandardError.ReadToEnd();
                process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(180000))
                {
                    process.Kill();
                    throw new TimeoutException("LibreOffice did not finish converting " + fileName);
                }

                string result = Path.Combine(outDir, Path.GetFileNameWithoutExtension(fileName) + "." + targetExtension);
                if (process.ExitCode != 0 || !File.Exists(result))
                {
                    throw new InvalidOperationException("LibreOffice could not convert " + fileName + ": " + error);
                }

                return result;
            }
        }
    }
}
