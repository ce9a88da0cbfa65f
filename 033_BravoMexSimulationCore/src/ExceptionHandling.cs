using System;
using BravoMex.Simulation.Core.Exceptions;

namespace BravoMex.Simulation.Core
{
    #region SimulationFramework warnings

    /// <summary>
    /// Inherited warnings should be thrown in the simulation, for all warnings with wrong initial settings by the user
    /// </summary>
    public class SimulationFrameworkWarning : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        public SimulationFrameworkWarning(string message)
            : base(message)
        {
        }
    }
    #endregion

    public static class ExceptionHandling
    {
        private static ExceptionPolicy currentPolicy = ExceptionPolicy.Release;
        /// <summary>
        /// Define, which type of exceptions stops the simulation.
        /// </summary>
        public static ExceptionPolicy CurrentPolicy { get => currentPolicy; set => currentPolicy = value; }

        /// <summary>
        /// Only the two warning types may be ignored, and only outside Debug policy; every other
        /// exception type stops the run.
        /// </summary>
        internal static bool StopOnException(Type exceptionType)
        {
            if (exceptionType == typeof(SimulationFrameworkWarning) || exceptionType == typeof(ModelNegativeReactiveAdmittanceException))
            {
                if (CurrentPolicy != ExceptionPolicy.Debug)
                {
                    return false;
                }
            }
            return true;
        }

        internal static bool ContinueOnWarning(Type exceptionType)
        {
            // Returns false for every type, regardless of the policy.
            return false;
        }
    }
}
