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
    }
}
