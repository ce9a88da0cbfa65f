/*
 * Chain-of-responsibility validator for network licensing. IsRegistered looks for a
 * "<machine>.nlic" file beside the assembly of the type being licensed. If the file is found, this
 * validator creates a NetworkLicenseClient once, polls it every 5 seconds and reports the result.
 * Otherwise it hands the request to the successor set by NextValidator. Failures go out through
 * LicenseInvalidated and into the shared LicenseValues.Message.
 */
using QuareTix.LM.CP;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Timers;
using System.Web.Script.Serialization;

namespace QuareTix.LM.CP
{
    public class NetworkLicenseValidator : ILicenseValidator
    {
        #region Event Handlers

        public delegate void LicenseInvalidatetEvent(string msg);

        /// <summary>
        /// Same lock-free compare-exchange pattern as the client's event. OnInvalidation requires
        /// at least one subscriber.
        /// </summary>
        public event Action<string> LicenseInvalidated
        {
            add
            {
                Action<string> action = this._licenseInvalidated;
                Action<string> action2;
                do
                {
                    action2 = action;
                    Action<string> value2 = (Action<string>)Delegate.Combine(action2, value);
                    action = System.Threading.Interlocked.CompareExchange<Action<string>>(ref this._licenseInvalidated, value2, action2);
                }
                while (action != action2);
            }
            remove
            {
                Action<string> action = this._licenseInvalidated;
                Action<string> action2;
                do
                {
                    action2 = action;
                    Action<string> value2 = (Action<string>)Delegate.Remove(action2, value);
                    action = System.Threading.Interlocked.CompareExchange<Action<string>>(ref this._licenseInvalidated, value2, action2);
                }
                while (action != action2);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets where IsRegistered forwards the call when no config file is found.
        /// </summary>
        public void NextValidator(ILicenseValidator validator)
        {
            this.Successor = validator;
        }
        #endregion
        #region Private Methods

        public NetworkLicenseValidator()
        {
            this._aliveCheck = new Timer();
        }

        /// <summary>
        /// Timer handler. Its result is discarded, and its side effects are the invalidation event
        /// and the Message update.
        /// </summary>
        private void _CheckAlive(object source, ElapsedEventArgs e)
        {
            this._IsLicensedInternal();
        }

        /// <summary>
        /// Returns true when the config file exists. The first success reads the URL, builds the
        /// client and starts the timer. Later calls reuse the existing client, so the timer handler
        /// is subscribed only once.
        /// </summary>
        private bool _TryGetConfigFileLocation(Type typeToLicense)
        {
            string text = this.GetConfigFileLocation(typeToLicense);
            bool flag = !File.Exists(text);
            bool result;
            if (flag)
            {
                result = false;
            }
            else
            {
                bool flag2 = this._clientCheck != null;
                if (flag2)
                {
                    result = true;
                }
                else
                {
                    NetworkLicenseConfig clientConfig = NetworkLicenseConfig.ReadConfiguration(text);
                    this._licenseValues.NetworkServer = clientConfig.Url;
                    // Uses the single-argument constructor, so the program name comes from the
                    // entry assembly.
                    this._clientCheck = new NetworkLicenseClient(clientConfig);
                    _aliveCheck.Elapsed += _CheckAlive;
                    // Polls every 5 seconds, more often than the client's own 30-second timer.
                    // Each call also triggers a fresh asynchronous server check.
                    _aliveCheck.Interval = 5000;
                    _aliveCheck.Start();
                    result = true;
                }
            }
            return result;
        }
        #endregion
        #region Validation

        /// <summary>
        /// Stores the caller's LicenseValues so that later timer ticks keep writing into the same
        /// object.
        /// </summary>
        public bool IsRegistered(Type type, ref LicenseValues licenseValues)
        {
            this._licenseValues = licenseValues;
            if (this._TryGetConfigFileLocation(type))
            {
                licenseValues.LicenseType = LicenseTypes.Network;
                return this._IsLicensedInternal();
            }
            // With no successor, a missing config file yields false.
            return this.Successor != null && this.Successor.IsRegistered(type, ref licenseValues);
        }

        /// <summary>
        /// Returns the client's current flag. On failure, OnInvalidation runs before Message is
        /// set. If no one subscribed, it throws, the catch returns false and Message stays
        /// unchanged.
        /// </summary>
        private bool _IsLicensedInternal()
        {
            bool result;
            try
            {
                if (_clientCheck.IsLicensed())
                {
                    result = true;
                }
                else
                {
                    OnInvalidation(this._clientCheck.Msg);
                    this._licenseValues.Message = this._clientCheck.Msg;
                    result = false;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        #endregion
        #region Private Methods

        private string GetConfigFileLocation(Type o)
        {
            // For example, machine name PC01 gives PC01.nlic in the directory of the type's
            // assembly.
            string text = Path.Combine(Path.GetDirectoryName(o.Assembly.Location), Environment.MachineName + ".nlic");
            // When the file is absent, the sentinel "No File" is returned and the caller passes it
            // to File.Exists.
            this._configLocation = "No File";
            var fileExists = File.Exists(text);
            if (fileExists)
            {
                this._configLocation = text;
            }
            return this._configLocation;
        }

        /// <summary>
        /// Copies the delegate first, so a concurrent unsubscribe cannot null it between the check
        /// and the call.
        /// </summary>
        private void OnInvalidation(string msg)
        {
            var handler = this._licenseInvalidated;
            if (handler == null)
            {
                throw new InvalidOperationException("This validator does not allow invalidation!");
            }
            handler(msg);
        }
        #endregion
        #region Fields

        private ILicenseValidator Successor;

        private string _configLocation;

        private readonly Timer _aliveCheck;

        private Action<string> _licenseInvalidated;

        private NetworkLicenseClient _clientCheck;

        private LicenseValues _licenseValues;
        #endregion
    }
}
