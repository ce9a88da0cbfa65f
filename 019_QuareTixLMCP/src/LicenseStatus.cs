namespace QuareTix.LM.CP
{
    /// <summary>
    /// The license status of the module, used for determining the behaviour of the application.
    /// </summary>
    public enum LicenseStatus
    {
        /// <summary>
        /// No license was hooked-up
        /// </summary>
        None,
    	
        /// <summary>
        /// The license has expired (if applicable).
        /// </summary>
        Expired,

        /// <summary>
        /// There was an error validating the trial license.
        /// </summary>
        ErrorInTrial,

        /// <summary>
        /// The license is full, that is a paid license.
        /// </summary>
        Full,

        /// <summary>
        /// There was an error determining the license.
        /// </summary>
        ErrorInLicense,

        /// <summary>
        /// The license is a network License.
        /// </summary>
        Network,

        /// <summary>
        /// The Module has been licensed
        /// </summary>
        Licensed
    }
}
