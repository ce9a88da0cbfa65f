/*
 * WebClient subclass that applies a request timeout and routes through the system proxy with the
 * current Windows credentials. GetWebRequest sets the timeout on every request.
 * GetProxyWithCredentials builds a system proxy that sends explicit Basic credentials.
 */
using System.Net;

namespace QuareTix.LM.CP
{
    public class WebClientWithProxy : WebClient
    {
        #region Properties

        public int TimeOut
        {
            get
            {
                return this._timeOut;
            }
            set
            {
                this._timeOut = value;
            }
        }
        #endregion
        #region Methods

        public IWebProxy GetProxyWithCredentials(string url, string name, string pwd)
        {
            string authenticationType = string.Empty;
            string[] nameParts = name.Split('\\');
            var hasDomain = nameParts.Length > 1;
            if (hasDomain)
            {
                name = nameParts[1];
                authenticationType = nameParts[0];
            }

            IWebProxy proxyForCredentials = WebRequest.GetSystemWebProxy();

            var proxyUri = proxyForCredentials.GetProxy(new System.Uri(url));

            var credentialCache = new CredentialCache();

            var proxyCredentials = new NetworkCredential(name, pwd, authenticationType);
            // Registers the credentials only for the proxy URI chosen for this url and only for
            // the Basic scheme.
            credentialCache.Add(proxyUri, "Basic", proxyCredentials);

            proxyForCredentials.Credentials = credentialCache;

            return proxyForCredentials;
        }
        #endregion
        #region Protected Methods

        protected override WebRequest GetWebRequest(System.Uri address)
        {
            WebRequest webRequest = base.GetWebRequest(address);
            bool flag = webRequest != null;
            if (flag)
            {
                // WebRequest.Timeout is in milliseconds and affects synchronous requests.
                webRequest.Timeout = this._timeOut;
            }
            return webRequest;
        }
        #endregion
        #region Constructors

        public WebClientWithProxy()
        {
            // 10 seconds per request by default.
            this.TimeOut = 10000;

            this.UseDefaultCredentials = true;
            this.Proxy = WebRequest.GetSystemWebProxy();
            this.Proxy.Credentials = CredentialCache.DefaultCredentials;
        }
        #endregion
        #region Fields

        private int _timeOut;
        #endregion
    }
}
