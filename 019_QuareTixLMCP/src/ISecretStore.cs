namespace QuareTix.LM.CP
{
    /// <summary>
    /// An interface for storing a secret in encrypted form.  This allows storing the trial limits.
    /// </summary>
    public interface ISecretStore
    {
        #region Trial

        /// <summary>
        /// Read the secret from the disk.
        /// </summary>
        /// <param name="trial">The trial to read the data from the disk.</param>
        /// <returns>The decrypted trial information.</returns>
        string ReadSecret(TrialValues trial);

        /// <summary>
        /// Deletes the trial license file.  This can be used when the time has been changed and must be immediately fail.
        /// This can also be used to allow additional trials.
        /// </summary>
        /// <param name="trial">The trial to store the data on the disk.</param>
        void DeleteSecret(TrialValues trial);

        /// <summary>
        /// Write the secret to the disk.
        /// </summary>
        /// <param name="trial">The encrypted trial information.</param>
        void WriteSecret(string trial);

        /// <summary>
        /// Checks if the file exists.  Since this is encrypted we need to allow an exemption for file existence.
        /// </summary>
        /// <param name="trial">The trial do check if it exists.</param>
        /// <returns>True if it does, otherwise false.</returns>
        bool FileExists(TrialValues trial);

        #endregion

        #region License

        /// <summary>
        /// Read the secret from the disk.
        /// </summary>
        /// <param name="licenseValues">The trial to read the data from the disk.</param>
        /// <returns>The decrypted trial information.</returns>
        string ReadSecret(LicenseValues licenseValues);

        /// <summary>
        /// Deletes the full license file.
        /// </summary>
        void DeleteSecret();

        /// <summary>
        /// Write the secret to the disk.
        /// </summary>
        /// <param name="licenseValues">The encrypted trial information.</param>
        void WriteSecret(LicenseValues licenseValues);

        /// <summary>
        /// Checks if the file exists.  Since this is encrypted we need to allow an exemption for file existence.
        /// </summary>
        /// <param name="licenseValues">The trial do check if it exists.</param>
        /// <returns>True if it does, otherwise false.</returns>
        bool FileExists(LicenseValues licenseValues);

        #endregion
    }
}
