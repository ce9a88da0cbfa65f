/*
 * Trial license validator in a chain of ILicenseValidator instances. On first run for an assembly
 * name and version it stores a JSON record through ISecretStore with the start date and an MD5
 * hash of name plus date. On every call it reloads the record, checks the hash and allows 30 days
 * from the start date. It writes status, message and end time into the shared LicenseValues, and
 * on failure defers to the successor.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

namespace QuareTix.LM.CP
{
    public class TrialTimeValidator : ILicenseValidator
    {
        public void NextValidator(ILicenseValidator validator)
        {
            this.Successor = validator;
        }
        public TrialTimeValidator(ISecretStore secretStore)
        {
            this.SecretStore = secretStore;
        }

        #region Validation

        /// <summary>
        /// Any false result from the trial check, whether expired or tampered, moves on to the
        /// successor, which may still approve.
        /// </summary>
        public bool IsRegistered(Type type, ref LicenseValues licenseValues)
        {
            this._licenseValues = licenseValues;
            if (this.AssemblyRegistered(type))
            {
                return true;
            }
            return this.Successor != null && this.Successor.IsRegistered(type, ref licenseValues);
        }
        #endregion
        #region Hash

        /// <summary>
        /// Base64 of MD5 over the name followed by the date's default ToString text. The hash
        /// therefore depends on the current culture's date format.
        /// </summary>
        public static string Hash(TrialValues trial)
        {
            byte[] theBytes = Encoding.UTF8.GetBytes(string.Format("{0}{1}", trial.Name, trial.Date.ToString()));
            return Convert.ToBase64String(new MD5CryptoServiceProvider().ComputeHash(theBytes));
        }
        #endregion
        #region Private Methods

        private bool AssemblyRegistered(Type o)
        {
            bool result;
            try
            {
                // Set before anything can fail, so even an error leaves the type as Trial.
                this._licenseValues.LicenseType = LicenseTypes.Trial;
                AssemblyName name = o.Assembly.GetName();
                string text = name.Name;
                string text2 = name.Version.ToString();
                TrialValues trialValues = new TrialValues
                {
                    Name = text,
                    Version = text2
                };
                // First run: stamps the current time, hashes it and persists the serialized
                // record.
                bool flag = !this.SecretStore.FileExists(trialValues);
                if (flag)
                {
                    trialValues.Date = DateTime.Now;
                    trialValues.Hash = TrialTimeValidator.Hash(trialValues);
                    string secret = new JavaScriptSerializer().Serialize(trialValues);
                    this.SecretStore.WriteSecret(secret);
                }
                // Replaces the local record with the stored one. On a read failure the in-memory
                // record is kept, which on a later run has no Date or Hash.
                this.GetTrialData(ref trialValues);
                // A stored record whose date or name was changed no longer matches its hash.
                bool flag2 = !TrialTimeValidator.Hash(trialValues).Equals(trialValues.Hash);
                if (flag2)
                {
                    this._licenseValues.Status = LicenseStatus.ErrorInTrial;
                    this._licenseValues.Message = "Expired Trial";
                    result = false;
                }
                else
                {
                    DateTime date = trialValues.Date;
                    this._licenseValues.EndTime = date.AddDays(30.0);
                    // Whole days only: a start 30 days and 23 hours ago gives 30 and still passes,
                    // while 31 days fails.
                    bool flag3 = (DateTime.Now - trialValues.Date).Days <= 30;
                    if (flag3)
                    {
                        this._licenseValues.Status = LicenseStatus.Licensed;
                        this._licenseValues.Message = "OK!";
                        result = true;
                    }
                    else
                    {
                        this._licenseValues.Status = LicenseStatus.Expired;
                        this._licenseValues.Message = "Expired";
                        result = false;
                    }
                }
            }
            catch (Exception)
            {
                this._licenseValues.Status = LicenseStatus.ErrorInTrial;
                this._licenseValues.Message = "Trial udefined";
                result = false;
            }
            return result;
        }

        private void GetTrialData(ref TrialValues trialValues)
        {
            try
            {
                string s = this.SecretStore.ReadSecret(trialValues);
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                trialValues = javaScriptSerializer.Deserialize<TrialValues>(s);
            }
            catch (Exception ex)
            {
                // Errors are only written to the console, and the caller continues with the record
                // it already had.
                Console.WriteLine(ex);
            }
        }
        #endregion
        #region Fields

        private readonly ISecretStore SecretStore;

        protected ILicenseValidator Successor;

        private LicenseValues _licenseValues;
        #endregion
    }
}
