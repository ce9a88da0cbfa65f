/*
 * Payload that NetworkLicenseClient raises whenever the licensed state flips.
 */
namespace QuareTix.LM.CP
{
    public class LicenseChangedEventArgs
    {
        #region Fields

        public bool IsLicensed;

        public string Msg;
        #endregion
    }
}
