namespace QuareTix.LM.CP
{
    /// <summary>
    /// Handler for the change in license status
    /// </summary>
    public delegate void LicenseChangedHandler(object sender, LicenseChangedEventArgs args);

    /// <summary>
    /// An interface from which the Network License's client has to inherit
    /// </summary>
    public interface INetworkLicenseClient
    {
        /// <summary>
        /// Event fired on change in Network license
        /// </summary>
        event LicenseChangedHandler LicenseChanged;

        /// <summary>
        /// Method that verifies the network license
        /// </summary>
        bool IsLicensed();
    }
}
