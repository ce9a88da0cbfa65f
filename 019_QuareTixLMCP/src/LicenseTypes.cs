namespace QuareTix.LM.CP
{
    /// <summary>
    /// The license type
    /// </summary>
    public enum LicenseTypes
    {
        /// <summary>
        /// License type is none
        /// </summary>
        None,

        /// <summary>
        /// License type is full
        /// </summary>
        Full,

        /// <summary>
        /// License type is network
        /// </summary>
        Network,

        /// <summary>
        /// License type is trial
        /// </summary>
        Trial,

        /// <summary>
        /// Unlicensed state
        /// </summary>
        UnLicensed
    }
}
