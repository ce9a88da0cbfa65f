namespace BravoMex.Simulation {
    #region usings

    using System.Diagnostics.CodeAnalysis;
    using System.Security.Cryptography;


    #endregion

    /// <summary>
    /// These chars are special chars used as value separators.
    /// </summary>
    ///
    internal static class ValueSeparator {
        /// <summary>
        /// Several values packed into one text field are split on this character, so a single value
        /// must not contain it.
        /// </summary>
        public const char Semicolon = ';';
    }
}
