namespace BravoMex.PV.Main
{
    using System;
    using System.Configuration;

    /// <summary>
    /// The host of the servers the program talks to (product database API, error tracker,
    /// messaging, mail, statistics, lookups, news feed): the app setting or environment variable BravoMexServerHost, e.g.
    /// "http://localhost:8080" for a server on this machine. Without it the URLs stay as the code
    /// builds them.
    /// </summary>
    public static class ServerHost
    {
        public const string SettingName = "BravoMexServerHost";

        public static string Configured =>
            ConfigurationManager.AppSettings[SettingName] ?? Environment.GetEnvironmentVariable(SettingName);

        /// <summary>
        /// The URL with scheme, host and port taken from the setting; path and query stay.
        /// </summary>
        public static string Redirect(string url) => Redirect(url, Configured);

        /// <summary>
        /// A map server's URL (the WMTS capabilities the map providers read) with scheme, host and
        /// port from the setting MapTileServerHost, which the map's tile requests take too.
        /// </summary>
        public static string RedirectMap(string url) =>
            Redirect(url, ConfigurationManager.AppSettings["MapTileServerHost"] ?? Environment.GetEnvironmentVariable("MapTileServerHost"));

        private static string Redirect(string url, string configured)
        {
            if (string.IsNullOrEmpty(configured))
            {
                return url;
            }

            var target = new Uri(configured);
            var builder = new UriBuilder(url)
            {
                Scheme = target.Scheme,
                Host = target.Host,
                Port = target.Port
            };
            return builder.Uri.AbsoluteUri;
        }

        /// <summary>
        /// A bare host name (e.g. of a mail server), replaced by the setting's host.
        /// </summary>
        public static string RedirectHostName(string hostName)
        {
            var configured = Configured;
            return string.IsNullOrEmpty(configured) ? hostName : new Uri(configured).Host;
        }
    }
}
