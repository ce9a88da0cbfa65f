/*
 * A WebClient that routes requests through the system proxy using the current user's default
 * credentials and applies a settable timeout to each request it creates. GetProxyWithCredentials
 * builds a separate system proxy that carries Basic credentials for one URL; it only returns that
 * proxy, and the caller has to assign it.
 */
namespace QuareTix.Common.Helper
{
    using System;
    using System.Net;

    public class ProxyfiedWebClient : WebClient
    {
        /// <summary>
        /// Milliseconds, because it is copied into WebRequest.Timeout.
        /// </summary>
        private int _timeout;

        public ProxyfiedWebClient()
        {
            // 0x2710 is 10000 ms, a 10-second default.
            this.TimeOut = 0x2710;
            this.UseDefaultCredentials = true;
            this.Proxy = WebRequest.GetSystemWebProxy();
            this.Proxy.Credentials = CredentialCache.DefaultCredentials;
        }

        public int TimeOut
        {
            get
            {
                return this._timeout;
            }
            set
            {
                this._timeout = value;
            }
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest webRequest = base.GetWebRequest(address);
            if (webRequest != null)
            {
                // Applied to each new request, so a change to TimeOut affects requests created
                // afterwards.
                webRequest.Timeout = this._timeout;
            }
            return webRequest;
        }

        /// <summary>
        /// Configures a proxy.
        /// </summary>
        /// <param name="url">Uri, where proxy can be applied</param>
        /// <param name="name">The name, the format can be: xxx, or domain\xxx</param>
        /// <param name="pwd">Password.</param>
        public IWebProxy GetProxyWithCredentials(string url, string name, string pwd)
        {
            string domain = string.Empty;
            string[] array = name.Split(new char[]
            {
                '\\'
            });
            if (array.Length > 1)
            {
                name = array[1];
                domain = array[0];
            }

            IWebProxy systemWebProxy = WebRequest.GetSystemWebProxy();
            // GetProxy returns the proxy URI chosen for this URL, and the credentials are keyed to
            // that URI; an invalid url makes the Uri constructor throw.
            Uri proxy = systemWebProxy.GetProxy(new Uri(url));
            CredentialCache credentialCache = new CredentialCache();
            NetworkCredential networkCredential = new NetworkCredential(name, pwd, domain);
            // CredentialCache matches by URI prefix and scheme, so these credentials answer only
            // Basic challenges for that proxy URI.
            credentialCache.Add(proxy, "Basic", networkCredential);
            systemWebProxy.Credentials = credentialCache;

            return systemWebProxy;
        }
    }
}
