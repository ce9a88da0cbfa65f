/*
 * Lowercase XML attribute names kept as compile-time constants. Because they are const, their text
 * is copied into calling code when it is compiled, so changing a value here changes the attribute
 * name those callers look for.
 */
namespace BravoMex.Simulation {
    #region usings

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Security.Cryptography;


    #endregion

    /// <summary>
    /// These strings are names of attributes for xml nodes.
    /// </summary>
    ///
    internal static class Attributes {
        public const string Name = "name";
        public const string AllTimeSteps = "alltimesteps";
        public const string AllValues = "allvalues";
        public const string LogToDisc = "logtodisc";
        public const string Evaluate = "evaluate";
        public const string Type = "type";
        public const string Library = "library";
        public const string Description = "description";
        public const string InitialValue = "initialvalue";
        /// <summary>
        /// Same text as Nodes.Logging, so a logging element and a logging attribute have the same
        /// name.
        /// </summary>
        public const string Logging = "logging";
        public const string ComponentName = "componentname";
        public const string Version = "version";
    }
}
