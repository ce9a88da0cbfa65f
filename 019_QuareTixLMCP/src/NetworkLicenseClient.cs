/*
 * Keeps a program licensed against an HTTP license server by repeatedly proving that a server
 * answer matches a per-client secret. Construction sends a blocking checkout request, then a
 * 30-second timer polls the server asynchronously through a single shared WebClientWithProxy. Each
 * poll uses a fresh server GUID, and a reply is accepted only if its License field equals
 * Base64(MD5(serverGuid + clientGuid)). Replies update the shared Licensed and Msg fields, and the
 * timer raises LicenseChanged when the state goes to unlicensed and again once it recovers. Call
 * bye to tell the server the client is leaving.
 */
using System;
using System.Net;
using System.Net.Cache;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Timers;
using System.Web.Script.Serialization;

namespace QuareTix.LM.CP
{
    public class NetworkLicenseClient : INetworkLicenseClient
    {
        #region Event Handlers

        /// <summary>
        /// Lock-free subscribe: retries the compare-exchange until no other thread has swapped the
        /// delegate between reading it and writing the combined one.
        /// </summary>
        public event LicenseChangedHandler LicenseChanged
        {
            add
            {
                LicenseChangedHandler licenseChangedHandler = this.LicenseChangedEvent;
                LicenseChangedHandler licenseChangedHandler2;
                do
                {
                    licenseChangedHandler2 = licenseChangedHandler;
                    LicenseChangedHandler value2 = (LicenseChangedHandler)Delegate.Combine(licenseChangedHandler2, value);
                    licenseChangedHandler = Interlocked.CompareExchange<LicenseChangedHandler>(ref this.LicenseChangedEvent, value2, licenseChangedHandler2);
                }
                while (licenseChangedHandler != licenseChangedHandler2);
            }
            remove
            {
                LicenseChangedHandler licenseChangedHandler = this.LicenseChangedEvent;
                LicenseChangedHandler licenseChangedHandler2;
                do
                {
                    licenseChangedHandler2 = licenseChangedHandler;
                    LicenseChangedHandler value2 = (LicenseChangedHandler)Delegate.Remove(licenseChangedHandler2, value);
                    licenseChangedHandler = Interlocked.CompareExchange<LicenseChangedHandler>(ref this.LicenseChangedEvent, value2, licenseChangedHandler2);
                }
                while (licenseChangedHandler != licenseChangedHandler2);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts a new asynchronous check but returns the flag as it is now, so the answer
        /// reflects the last response that has already completed.
        /// </summary>
        public bool IsLicensed()
        {
            this._CheckAliveInternal();
            return this.Licensed;
        }

        private void _CheckAliveInternal()
        {
            try
            {
                // A WebClient throws if a second asynchronous operation starts while one is
                // running, so this waits for the shared client to go idle first.
                while (this._serverCheck.IsBusy)
                {
                    Thread.Sleep(10);
                }
                // The new GUID must be stored before the request goes out, because ValidateLicense
                // compares the reply against this field when it arrives.
                this._currentServerGuid = Guid.NewGuid();
                // Builds the poll address from _aliveUrl, which the setup step already filled with
                // a query string.
                Uri address = new Uri(string.Format("{0}?type=compareKey&guid={1}", this._aliveUrl, this._currentServerGuid));
                this._serverCheck.DownloadStringAsync(address);
            }
            catch (Exception ex)
            {
                this.Licensed = false;
                this.Msg = ex.Message;
            }
        }

        /// <summary>
        /// Completion callback for the polling client. A transport error marks the client
        /// unlicensed without parsing anything.
        /// </summary>
        private void _ParseServerResponse(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.Msg = "Error connecting to license server.";
                this.Licensed = false;
                return;
            }
            this._ParseResponse(e.Result);
        }

        /// <summary>
        /// Deserializes the JSON reply and sets Licensed and Msg. A failed hash match only changes
        /// state in the two branches below, so any other mismatch leaves the previous values as
        /// they were.
        /// </summary>
        private void _ParseResponse(string data)
        {
            NetworkResponse networkResponse = new NetworkResponse();
            try
            {
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                networkResponse = javaScriptSerializer.Deserialize<NetworkResponse>(data);
                if (this.ValidateLicense(networkResponse))
                {
                    this.Msg = "License OK!";
                    this.Licensed = true;
                }
                else
                {
                    // Matches on the raw response text rather than on a field.
                    if (data.Contains("desconhecido"))
                    {
                        this.Licensed = false;
                        this.Msg = "Unknown user or program.";
                    }
                    // An empty License field means the server refused, and its Message becomes the
                    // shown text. A null License throws here instead and lands in the catch.
                    if (networkResponse.License.Equals(string.Empty))
                    {
                        this.Licensed = false;
                        this.Msg = networkResponse.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                // If deserialization itself failed, the response variable may be null, so the
                // server message is used only when there is an object to read.
                bool flag = networkResponse != null;
                if (flag)
                {
                    this.Msg = networkResponse.Message;
                }
                // An empty server message falls back to the exception text.
                bool flag2 = string.IsNullOrEmpty(this.Msg);
                if (flag2)
                {
                    this.Msg = ex.Message;
                }
                this.Licensed = false;
            }
        }

        /// <summary>
        /// Expected token: the two GUIDs' default 36-character strings are joined, UTF-8 encoded
        /// (72 bytes) and hashed with MD5 to 16 bytes, which Base64 renders as 24 characters. Only
        /// a server that knows this client's GUID can produce it.
        /// </summary>
        private bool ValidateLicense(NetworkResponse response)
        {
            Encoding uTF = Encoding.UTF8;
            Guid currentServerGuid = this._currentServerGuid;
            byte[] bytes = uTF.GetBytes(currentServerGuid.ToString() + this._clientGuid.ToString());
            return Convert.ToBase64String(MD5.Create().ComputeHash(bytes)).Equals(response.License);
        }

        /// <summary>
        /// Waits for the shared client to go idle, then sends the bye request. Its completion
        /// handler does nothing.
        /// </summary>
        public void bye()
        {
            while (this._serverCheck.IsBusy)
            {
                Thread.Sleep(1);
            }
            this._serverCheck.DownloadDataAsync(this._byeUrl);
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Uses the entry assembly's path as the program name. Any exception during setup is
        /// swallowed here.
        /// </summary>
        public NetworkLicenseClient(NetworkLicenseConfig clientConfig)
        {
            // Poll period of 30 seconds. The timer is started at the end of setup.
            this._aliveCheck = new System.Timers.Timer(30000.0);
            // Starts optimistic, so reading the state before any reply arrives reports licensed.
            this.Licensed = true;
            try
            {
                string location = System.Reflection.Assembly.GetEntryAssembly().Location;
                this._NetworkLicenseClient(clientConfig, location);
            }
            catch (Exception)
            {
            }
        }

        public NetworkLicenseClient(NetworkLicenseConfig clientConfig, string progName)
        {
            this._aliveCheck = new System.Timers.Timer(30000.0);
            this.Licensed = true;
            this._NetworkLicenseClient(clientConfig, progName);
        }

        /// <summary>
        /// Shared setup: wires both completion handlers to one WebClientWithProxy, creates the
        /// client GUID, builds the alive and bye URLs, runs one synchronous checkout and starts
        /// polling.
        /// </summary>
        private void _NetworkLicenseClient(NetworkLicenseConfig config, string programName)
        {
            this._aliveUrl = config.Url;
            this._serverCheck = new WebClientWithProxy();
            this._programName = programName;
            this._serverCheck.DownloadStringCompleted += this._ParseServerResponse;
            this._serverCheck.DownloadDataCompleted += this._ClientByeCompleted;
            this._clientGuid = Guid.NewGuid();
            this._user = Environment.UserName;
            // Overwrites the bare config URL with one that carries the query string. Later polls
            // and the checkout append to it with & or ?.
            this._aliveUrl = string.Format("{0}?user={1}&program={2}&guid={3}", new object[]
            {
                config.Url,
                this._programName,
                this._user,
                this._clientGuid
            });
            // The update=1 flag and this client's GUID let the server release the right entry.
            this._byeUrl = new Uri(string.Format("{0}?type=bye&guid={1}&update=1", config.Url, this._clientGuid));
            // Blocks the constructor until the server answers or the request fails.
            this._TestCheckout(this._aliveUrl);
            this._aliveCheck.Elapsed += this._Check_Alive;
            this._aliveCheck.Start();
        }

        private void _TestCheckout(string testUrl)
        {
            try
            {
                this._currentServerGuid = Guid.NewGuid();
                // Uses & because testUrl already contains a query string.
                Uri url = new Uri(string.Format("{0}&type=checkout&guid={1}", testUrl, this._currentServerGuid));
                // A plain WebClient with default settings is used here, not the proxy-aware client
                // used for polling.
                WebClient webClient = new WebClient();
                string data = webClient.DownloadString(url);
                this._ParseResponse(data);
            }
            catch (Exception ex)
            {
                this.Msg = ex.Message;
                this.Licensed = false;
            }
        }

        /// <summary>
        /// Timer handler, run on a thread-pool thread. Since the check it starts is asynchronous,
        /// the Licensed value tested next comes from the previous poll.
        /// </summary>
        private void _Check_Alive(object source, ElapsedEventArgs e)
        {
            this._CheckAliveInternal();
            bool flag = !this.Licensed;
            if (flag)
            {
                // Without subscribers nothing is raised and no notification is recorded, so no
                // recovery event follows later.
                bool flag2 = this.LicenseChangedEvent != null;
                if (flag2)
                {
                    LicenseChangedEventArgs licenseChangedEventArgs = new LicenseChangedEventArgs();
                    licenseChangedEventArgs.IsLicensed = false;
                    licenseChangedEventArgs.Msg = this.Msg;
                    this.LicenseChangedEvent(this, licenseChangedEventArgs);
                    // Remembers that an unlicensed notice went out, so that exactly one
                    // licensed-again event follows when the state recovers.
                    this.LicenseChangeNotified = true;
                }
            }
            else if (this.LicenseChangeNotified)
            {
                LicenseChangedEventArgs licenseChangedEventArgs2 = new LicenseChangedEventArgs();
                licenseChangedEventArgs2.IsLicensed = true;
                licenseChangedEventArgs2.Msg = "";
                this.LicenseChangedEvent(this, licenseChangedEventArgs2);
                this.LicenseChangeNotified = false;
            }
        }

        private void _ClientByeCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
        }

        #endregion
        #region Fields

        /// <summary>
        /// Last status text, written by the checkout, by every poll and by error paths.
        /// </summary>
        public string Msg;

        private string _programName;

        private readonly System.Timers.Timer _aliveCheck;

        /// <summary>
        /// Shared by the timer thread, the WebClient callbacks and callers without any lock.
        /// </summary>
        private bool Licensed;

        private string _user;

        private string _aliveUrl;

        private Uri _byeUrl;

        /// <summary>
        /// Changed on every request. A reply is validated against whatever value this holds when
        /// the reply arrives.
        /// </summary>
        private Guid _currentServerGuid;

        /// <summary>
        /// Created once per instance and sent in every URL. It forms the second half of the hashed
        /// token.
        /// </summary>
        private Guid _clientGuid;

        private WebClientWithProxy _serverCheck;

        private LicenseChangedHandler LicenseChangedEvent;

        private bool LicenseChangeNotified;
        #endregion
    }
}
