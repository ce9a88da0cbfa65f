/*
 * Holds the program's license state and exposes it through ILm. Init fills the registration
 * configuration and creates lmOberflaeche from it. It then reads an optional server address file
 * next to the executable; when that gives a valid URL, it creates a network license client whose
 * change events refresh the state and, after repeated failures or a recovery, raise
 * NetworkLicenseStatusChangedEvent on the UI thread. UpdateLicenseInfo is the one place that
 * rebuilds licenseValues, either from the network client or from ValidateSilent on lmOberflaeche,
 * and most query properties read that snapshot or fields set alongside it. Init must run before
 * ValidateLicense, RegisterProgram or UnRegister, which all use lmOberflaeche, and Deinit
 * disconnects the network client.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using QuareTix.Lm;
using QuareTix.LM.CP;
using LicenseValues = QuareTix.Lm.LicenseValues;
using System.Collections.Generic;

using QuareTix.Common.Logger;
using QuareTix.Common.Helper;


using IO = System.IO;
using Reg = Microsoft.Win32;


using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Lm
{
    internal class LmController : ILm
    {
        /// <summary>
        /// Created in Init from lmKonfiguration and null until then, so every local licensing path
        /// needs Init to have run first.
        /// </summary>
        private Cp lmOberflaeche = null;
        private CpConfiguration lmKonfiguration = null;
        /// <summary>
        /// Error text that ValidateLicense shows for a failing network version; it is set when
        /// creating the network client throws or when the client reports not licensed.
        /// </summary>
        private string m_licenseFehlermeldung;
        /// <summary>
        /// An empty string means local licensing; IsNetworkVersion is derived from it, and only
        /// Init assigns it.
        /// </summary>
        private string m_licenseServer;
        /// <summary>
        /// Replaced by a new object on each UpdateLicenseInfo call, so a reference taken earlier
        /// through LicenseInfo keeps the old values.
        /// </summary>
        private LicenseInfo licenseValues = null;
        private NetworkLicenseClient networkLicenseClient = null;
        private readonly IAlsavexLogger m_logger;
        /// <summary>
        /// Set only in the unregistered local branch, from IsInTrialTime; ValidateLicense uses it
        /// to allow a run during trial time even though no license is activated.
        /// </summary>
        private bool isTimeVersion = false;
        /// <summary>
        /// Counts consecutive unlicensed change events from the network client and drops back to
        /// zero once a licensed event follows.
        /// </summary>
        private int numberTimeLicenseNotValid = 0;
        private string m_ValidationErrorTitle = null;
        private string m_ValidationErrorMsg = null;
        private int m_TimeVersionTime = 0;
        private DateTime m_MaintenanceDate = new DateTime();
        /// <summary>
        /// Backing delegate of NetworkLicenseStatusChangedEvent, changed only through the lock-free
        /// add and remove accessors below.
        /// </summary>
        private EventHandler m_NetworkLicenseStatusChangedEvent;

        public LmController()
        {
            this.m_licenseFehlermeldung = string.Empty;
            this.m_licenseServer = string.Empty;
            // Gives LicenseInfo and the other query properties a non-null object before Init has
            // run.
            this.licenseValues = new LicenseInfo();
            this.m_logger = AlsavexLoggingConfiguration.GetLogger<LmController>();
        }

        internal void Init()
        {
            // Captured before anything else touches the thread cultures, so it can be written back
            // below.
            var currentCulture = System.Globalization.CultureInfo.CurrentCulture;
            var name = ProgramManagement.AppInfo.IsPremium ? BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Premium_Name : BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Basis_Name;
            this.lmKonfiguration = new CpConfiguration(name);
            this.lmKonfiguration.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            this.lmKonfiguration.ProgramName = ProgramManagement.AppInfo.ProductName + " " + ProgramManagement.AppInfo.VersionsnummerRelease;
            this.lmKonfiguration.Icon = ProgramManagement.AppInfo.ApplicationIcon;
            this.lmKonfiguration.WebshopLink = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OnlineshopUrl;
            // Image.FromFile throws if the registration image is missing, and Init does not catch
            // that.
            this.lmKonfiguration.Logo = Image.FromFile(ProgramManagement.Paths.ImageRegistrationPath);
            var args = System.Environment.GetCommandLineArgs();
            // Both switches must be present; only then are the registration server and the feature
            // toggle switched.
            if (args.Contains("/testmode") && args.Contains("/deployment"))
            {
                this.lmKonfiguration.RegistrationServer = "https://connect.licensing.example/license/test/validate";
                QuareTix.MeteoSyn.Api.FeatureToggle.SetOn("DPS_38761");
            }

            var language = new System.Globalization.CultureInfo(ProgramManagement.Ini.LanguageTag);
            // The formatting culture goes back to the captured value, while only the UI culture
            // follows the language tag from the ini file.
            System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = language;

            // Takes the configuration filled in above, so every configuration assignment has to
            // come before this line.
            this.lmOberflaeche = new Cp(this.lmKonfiguration);

            this.m_licenseServer = this.GetLicenseServer();

            // A network client is created only when GetLicenseServer returned a usable URL;
            // otherwise licensing stays local.
            if (m_licenseServer != string.Empty)
            {
                try
                {
                    NetworkLicenseConfig config = new NetworkLicenseConfig();
                    config.Url = m_licenseServer;
                    var language_tag = ProgramManagement.AppInfo.IsPremium ? BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Premium_Name : BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Basis_Name;
                    this.networkLicenseClient = new NetworkLicenseClient(config, language_tag);
                    // The handler refreshes licenseValues whenever the client reports a change,
                    // independent of calls from the application.
                    this.networkLicenseClient.LicenseChanged += this.handleLicenseChanged;
                }
                catch (Exception e)
                {
                    // On failure networkLicenseClient stays null, so UpdateLicenseInfo reports the
                    // network version as not activated and ValidateLicense shows this text with
                    // the HResult.
                    this.m_licenseFehlermeldung = string.Format("Fehlercode {0}. Die Version kann nicht verwendet werden.", e.HResult);
                }
            }
            // Fills the snapshot once, so the properties are meaningful right after Init.
            UpdateLicenseInfo();
        }

        internal void Deinit()
        {
            if (this.networkLicenseClient != null)
            {
                try
                {
                    // A failure here is only logged, so shutdown carries on.
                    this.networkLicenseClient.bye();
                }
                catch (Exception ex)
                {
                    m_logger.Error(BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Name, ex);
                }
                // Cleared even when bye threw, so a second Deinit does nothing.
                this.networkLicenseClient = null;
            }
        }

        /// <summary>
        /// Returns the first line of the server file in the startup directory, cleaned up, or an
        /// empty string when the file is absent, unreadable, empty, or not an absolute URI.
        /// </summary>
        private string GetLicenseServer()
        {
            var serverUrl = string.Empty;
            var path = Path.Combine(ProgramManagement.Paths.StartUpDir, BravoMex.PV.Main.Properties.Resources.CST_LM_VS_File);

            if (File.Exists(path))
            {
                try
                {
                    serverUrl = File.ReadAllLines(path).FirstOrDefault().Trim('/');

                    // When the address ends with the configured suffix, the last three characters
                    // are removed.
                    if (serverUrl.EndsWith(BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Adress))
                        serverUrl = serverUrl.Remove((serverUrl.Length - 3), 3);
                }
                catch (Exception ex)
                {
                    m_logger.Error("Error by reading server adress." + ex.Message);
                    serverUrl = "";
                }
            }

            if (!string.IsNullOrEmpty(serverUrl))
            {
                try
                {
                    // The Uri constructor throws on relative or malformed text, e.g. "server01",
                    // which clears the address; the object itself is not used.
                    var test = new Uri(serverUrl);
                }
                catch
                {
                    m_logger.Error("LM Controler: Server Url is no valid Url.");
                    serverUrl = "";
                }
            }

            return serverUrl;
        }

        /// <summary>
        /// Rebuilds licenseValues from the network client or from the local license, and sets
        /// MaintenanceDate and, for registered trials, TimeVersionTime as well.
        /// </summary>
        private void UpdateLicenseInfo()
        {
            licenseValues = new LicenseInfo();
            if (IsNetworkVersion)
            {
                licenseValues.IsNetworkVersion = true;
                licenseValues.LicenseName = BravoMex.Infrastructure.Resources.Properties.Resources.RS_LM_Netzwerkversion;
                licenseValues.Name = BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Basis_Name;
                licenseValues.Company = BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Basis_Name;
                // The network version always gets this fixed maintenance date, whatever the server
                // reports.
                MaintenanceDate = new DateTime(2024, 12, 31);

                // The client is missing only when its creation failed in Init.
                if (this.networkLicenseClient == null)
                {
                    licenseValues.IsActivated = false;
                    return;
                }

                // When the client says not licensed, its Msg becomes the error text that
                // ValidateLicense shows.
                licenseValues.IsActivated = this.networkLicenseClient.IsLicensed();
                licenseValues.SerialNumber = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_LM_MitServer, m_licenseServer);

                if (!licenseValues.IsActivated)
                {
                    this.m_licenseFehlermeldung = this.networkLicenseClient.Msg;
                }
            }
            else
            {
                // The result of ValidateSilent decides among three cases: registered trial,
                // registered full version, and unregistered.
                LicenseValues values = this.lmOberflaeche.ValidateSilent();
                if (values.Registered)
                {
                    if (values.LicenseType.Equals(LicenseType.Trial))
                    {
                        TimeVersionTime = values.RemainingDays;
                        // Example: RemainingDays 5 gives an activated license with a maintenance
                        // date five days from now; 0 or less leaves it not activated but still
                        // marked as a time version.
                        licenseValues.IsActivated = values.RemainingDays > 0;
                        licenseValues.IsTimeversion = true;
                        licenseValues.LicenseName = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Zeitversion, values.RemainingDays);
                        licenseValues.MaintenanceMessage = BravoMex.Infrastructure.Resources.Properties.Resources.RS_LM_Timeversion;
                        licenseValues.Company = values.Registration.Company;
                        licenseValues.Name = values.Registration.UserName;
                        licenseValues.SerialNumber = values.Registration.Serial;
                        MaintenanceDate = DateTime.Now.AddDays(values.RemainingDays);
                    }
                    else
                    {
                        // A registered full version is always activated; its maintenance date
                        // comes from the registration and is formatted with the short date format
                        // resource.
                        licenseValues.IsActivated = true;
                        licenseValues.LicenseName = BravoMex.Infrastructure.Resources.Properties.Resources.RS_LM_RegVollversion;
                        licenseValues.Name = values.Registration.UserName;
                        licenseValues.Company = values.Registration.Company;
                        licenseValues.SerialNumber = values.Registration.Serial;
                        licenseValues.MaintenanceMessage = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_LM_WartungEndet, values.Maintenance.ToString(BravoMex.PV.Main.Properties.Resources.CFM_DateTimeShortFormat));
                        MaintenanceDate = values.Maintenance;
                    }
                }
                else
                {
                    // An unregistered local license is never activated here; IsTrail marks it as a
                    // test version for IsTestVersion and ValidateLicense.
                    licenseValues.IsActivated = false;
                    licenseValues.IsTrail = true;
                    isTimeVersion = values.IsInTrialTime;
                    //Trial anhalten, wenn nur Trial (Nicht bei Network)
                    if (values.IsInTrialTime)
                    {
                        // Runs on every refresh while IsInTrialTime holds, including refreshes
                        // from ValidateLicense and RegisterProgram.
                        this.lmOberflaeche.Validate();
                    }
                    licenseValues.Name = BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Name;
                    licenseValues.Company = BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Name;
                    licenseValues.SerialNumber = BravoMex.PV.Main.Properties.Resources.CST_LM_VS_Serial;
                    licenseValues.LicenseName = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_LM_Testversion, values.RemainingDays);
                    licenseValues.MaintenanceMessage = BravoMex.Infrastructure.Resources.Properties.Resources.RS_LM_NichtRegestrirt;
                    MaintenanceDate = DateTime.Now.AddDays(values.RemainingDays);
                }

            }
        }

        internal void UnRegister()
        {
            // licenseValues is not refreshed here, so the properties keep showing the old
            // registration until the next UpdateLicenseInfo call.
            this.lmOberflaeche.UnRegister(false);
        }

        private void handleLicenseChanged(object sender, LicenseChangedEventArgs e)
        {
            // Refreshes first, so subscribers notified below already see the current state.
            UpdateLicenseInfo();

            if (e.IsLicensed == false)
            {
                this.numberTimeLicenseNotValid++;

                // Example: consecutive unlicensed events 1, 2, 3, 4 notify on 2 and 4 only, so a
                // single failed report raises nothing.
                if (this.numberTimeLicenseNotValid % 2 == 0)
                {
                    OnNetworkLicenseStatusChanged();
                }
            }
            else
            {
                // A recovery notifies once, and only if at least one failure was counted; licensed
                // events while already licensed stay silent.
                if (this.numberTimeLicenseNotValid != 0)
                {
                    this.numberTimeLicenseNotValid = 0;
                    OnNetworkLicenseStatusChanged();
                }
            }
        }

        /// <summary>
        /// Posts the event to the UI main thread through the helper and does nothing when there are
        /// no subscribers.
        /// </summary>
        public void OnNetworkLicenseStatusChanged()
        {
            if (this.m_NetworkLicenseStatusChangedEvent != null)
            {
                ThreadHelper.BeginInvokeEventHandlerOnUIMainThread(this.m_NetworkLicenseStatusChangedEvent,
                    this,
                    new EventArgs());
            }
        }

        #region ILm Members

        public string ValidationErrorTitle
        {
            get { return m_ValidationErrorTitle; }
            private set { m_ValidationErrorTitle = value; }
        }

        public string ValidationErrorMsg
        {
            get { return m_ValidationErrorMsg; }
            private set { m_ValidationErrorMsg = value; }
        }

        public bool IsNetworkVersion
        {
            get
            {
                // True exactly when Init found a valid server address.
                return this.m_licenseServer != string.Empty;
            }
        }

        public string NetworkLicenseServer
        {
            get
            {
                return m_licenseServer;
            }
        }

        public bool IsTimeversion
        {
            get
            {
                // True only after a refresh that took the registered trial branch.
                return licenseValues.IsTimeversion;
            }
        }

        public int TimeVersionTime
        {
            get
            {
                // Updated only in the registered trial branch; the other branches keep the
                // previous value.
                return m_TimeVersionTime;
            }
            private set
            {
                m_TimeVersionTime = value;
            }
        }

        public string SerialNumber
        {
            get { return licenseValues.SerialNumber; }
        }

        public DateTime MaintenanceDate
        {
            get
            {
                // Set on every refresh branch: a fixed date for the network version, the
                // registration's maintenance date for a full version, or today plus the remaining
                // days otherwise.
                return m_MaintenanceDate;
            }
            private set
            {
                m_MaintenanceDate = value;
            }
        }

        public ILmInfo LicenseInfo
        {
            get { return licenseValues; }
        }

        public bool IsTestVersion
        {
            // True only for an unregistered local license.
            get { return licenseValues.IsTrail; }
        }

        public bool IsValidLisence
        {
            get { return licenseValues.IsActivated; }
        }

        public event EventHandler NetworkLicenseStatusChangedEvent
        {
            // Compare-and-swap loop: combines the handler with the value read, and retries if
            // another thread replaced the field in between, so concurrent subscriptions are not
            // lost.
            add
            {
                EventHandler eventHandler = this.m_NetworkLicenseStatusChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_NetworkLicenseStatusChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            // Same retry loop as add, with Delegate.Remove in place of Combine.
            remove
            {
                EventHandler eventHandler = this.m_NetworkLicenseStatusChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_NetworkLicenseStatusChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        public void RegisterProgram()
        {
            this.lmOberflaeche.ShowRegistrationForm();
            // Refreshes as soon as the form call returns, so a registration entered there shows in
            // the properties.
            UpdateLicenseInfo();
        }
        /// <summary>
        /// Überprüft und validiert die Gültigkeit der Lizenz
        /// </summary>
        /// <returns>Gibt true zurück wenn die Lizenz gültig ist</returns>
        public bool ValidateLicense()
        {
            // Cleared at the start so texts from an earlier call do not survive a successful one.
            this.ValidationErrorTitle = string.Empty;
            this.ValidationErrorMsg = string.Empty;

            m_logger.Info("LMController ValidateLicense - Beginn");
            this.UpdateLicenseInfo();
            m_logger.Info("LMController ValidateLicense - Nach UpdateLicenseInfo");

            // A network version that is not licensed always fails, and both error texts are set
            // for the caller.
            if (!this.IsValidLisence)
            {
                if (this.IsNetworkVersion)
                {
                    this.ValidationErrorTitle = ProgramManagement.AppInfo.ProductName + @" - Lizenzprüfung";
                    if (!string.IsNullOrEmpty(m_licenseFehlermeldung))
                    {
                        // A specific message from client creation or from the client is preferred;
                        // the generic text below is used only when there is none.
                        this.ValidationErrorMsg = m_licenseFehlermeldung + System.Environment.NewLine + System.Environment.NewLine + @"Bitte wenden Sie sich an den Administrator!";
                    }
                    else
                    {
                        this.ValidationErrorMsg = @"%path%\server.ini nicht gefunden oder Lizenzserver ist nicht erreichbar." + System.Environment.NewLine + System.Environment.NewLine + @"Bitte wenden Sie sich an den Administrator!";
                    }
                    return false;
                }
                else
                {
                    m_logger.Info("LMController IsValidLisence - Vor Validate");
                    //Über Validate überprüfen damit trialtime angehalten wird, wen das Programm nicht weiter verfügt werden kann!
                    this.lmOberflaeche.ValidateWithGui();
                    m_logger.Info("LMController IsValidLisence - Nach Validate");
                    this.UpdateLicenseInfo();
                    m_logger.Info("LMController IsValidLisence - Nach UpdateLicenseInfo");
                    if (!this.IsValidLisence)
                    {
                        // Still passes for an unregistered license in trial time; e.g. IsTrail
                        // true with isTimeVersion true returns true, while an expired registered
                        // trial has IsTrail false and returns false.
                        return (this.licenseValues.IsTrail && this.isTimeVersion);
                    }
                }
            }
            else
            {
                // Valid local licenses also go through ValidateWithGui, while network versions
                // skip it.
                if (this.IsNetworkVersion == false)
                {
                    //Programm als laufend kennzeichnen, für trial!
                    m_logger.Info("LMController IsValidLisence - Vor Validate");
                    this.lmOberflaeche.ValidateWithGui();
                    m_logger.Info("LMController IsValidLisence - Nach Validate");
                }
            }
            // Reached for every valid license and for a local license that became valid after the
            // dialog.
            return true;
        }

        #endregion
    }
}
