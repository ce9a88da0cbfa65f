using System.Diagnostics;

namespace QuareTix.Common.Forms
{
    /// <summary>
    /// Opens web pages and mail links in the user's default program.
    /// </summary>
    public static class WebFunctions
    {
        public static void OpenUrl(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        /// <summary>
        /// The release notes page of the edition in the given language on the download (update)
        /// server; the host comes from the BravoMexServerHost setting.
        /// </summary>
        public static string GetReleaseNotesUrl(bool isPremium, string languageTag)
        {
            var downloadLink = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.DownloadLink;
            return BravoMex.PV.Main.ServerHost.Redirect(downloadLink + "releasenotes/" + (isPremium ? "premium" : "standard") + "/" + languageTag);
        }
    }
}
