namespace QuareTix.LM.CP
{
    /// <summary>
    /// An interface such that for a particular type it is determined if a user is registered.
    /// </summary>
    public interface ILicenseValidator
    {
        /// <summary>
        /// Checks if the license for this type is registered.  The licenseValues are returned when the license is valid.
        /// </summary>
        /// <param name="type">The type of the object to check.</param>
        /// <param name="licenseValues">The license values if the license is valid.</param>
        /// <returns>True if the type is licensed, otherwise false.</returns>
        bool IsRegistered(System.Type type, ref LicenseValues licenseValues);

        /// <summary>
        /// Hook up the next validator in the chain of validators.  If the license is not valid in this validator the next one
        /// will be checked until one does return a license or there are no other validators available and false is returned.
        /// </summary>
        /// <param name="validator">The next validator in the chain if this object does not validate.</param>
        void NextValidator(ILicenseValidator validator);
    }
}
