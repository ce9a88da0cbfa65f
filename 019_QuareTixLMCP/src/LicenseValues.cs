/*
 * Mutable bag of license state that callers pass by ref into each ILicenseValidator.IsRegistered
 * call. Validators write their verdict into it: the license type, a status, an end time and a
 * message. The caller reads the outcome from it afterwards. The instance is shared, so whichever
 * validator in the chain runs last leaves its values in place. Properties only wrap fields and
 * never validate.
 */
using System;

namespace QuareTix.LM.CP
{
    public class LicenseValues
    {
        #region Properties

        /// <summary>
        /// A public field rather than a property. TrialTimeValidator sets it to Licensed, Expired
        /// or ErrorInTrial. NetworkLicenseValidator never touches it.
        /// </summary>
        public LicenseStatus Status;
        private string _progName;
        /// <summary>
        /// NetworkLicenseValidator sets this to Network and TrialTimeValidator sets it to Trial
        /// before either checks anything, so it names the last validator that ran.
        /// </summary>
        private LicenseTypes _licenseType;
        private DateTime _startTime;
        private DateTime _endTime;
        private int _days;
        private string _serial;
        private string _programId;
        private string _networkServer;
        private string _port;
        private string _message;
        private string _timeOut;
        private string _name;
        private DateTime _installationDate;
        private TrialValues _trialValues;
        private FullLicense _fullLicense;

        public string ProgName
        {
            get
            {
                return _progName;
            }
            set
            {
                _progName = value;
            }
        }

        public LicenseTypes LicenseType
        {
            get
            {
                return _licenseType;
            }
            set
            {
                _licenseType = value;
            }
        }

        public DateTime StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;
            }
        }

        /// <summary>
        /// For trials, this is set to the stored trial start date plus 30 days, even when the check
        /// then fails.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = value;
            }
        }

        public int Days
        {
            get
            {
                return _days;
            }
            set
            {
                _days = value;
            }
        }

        public string Serial
        {
            get
            {
                return _serial;
            }
            set
            {
                _serial = value;
            }
        }

        public string ProgramId
        {
            get
            {
                return _programId;
            }
            set
            {
                _programId = value;
            }
        }

        /// <summary>
        /// Holds the URL read from the .nlic configuration file once the network validator finds
        /// one.
        /// </summary>
        public string NetworkServer
        {
            get
            {
                return _networkServer;
            }
            set
            {
                _networkServer = value;
            }
        }

        /// <summary>
        /// Kept as a string, so no numeric range is enforced.
        /// </summary>
        public string Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        /// <summary>
        /// A human-readable outcome. The network validator copies the client's message here on
        /// failure, and the trial validator writes "OK!", "Expired" and similar values.
        /// </summary>
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public string TimeOut
        {
            get
            {
                return _timeOut;
            }
            set
            {
                _timeOut = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Reads as DateTime.MinValue until assigned.
        /// </summary>
        public DateTime InstallationDate
        {
            get
            {
                return _installationDate;
            }
            set
            {
                _installationDate = value;
            }
        }

        /// <summary>
        /// Reference to trial data. TrialTimeValidator builds its own local TrialValues and does
        /// not assign this.
        /// </summary>
        public TrialValues TrialValues
        {
            get
            {
                return _trialValues;
            }
            set
            {
                _trialValues = value;
            }
        }

        public FullLicense FullLicense
        {
            get
            {
                return _fullLicense;
            }
            set
            {
                _fullLicense = value;
            }
        }
        #endregion
    }
}
