/*
 * Decides whether simulation exceptions are raised, and defines the message texts and exception
 * types used for them. Throw lets the two warning types through only under the Debug policy and
 * lets every other type through always; Wrap returns false for every type. The policy is static,
 * process-wide state, so changing CurrentPolicy affects every later check.
 */
using System;

namespace BravoMex.Simulation
{
    public static class ExceptionHandling
    {
        /// <summary>
        /// Starts at Release, so warnings stay silent until a caller switches the policy to Debug.
        /// </summary>
        private static ExceptionPolicy cPolicy = ExceptionPolicy.Release;

        public static ExceptionPolicy CurrentPolicy
        {
            get { return cPolicy; }
            set { cPolicy = value; }
        }

        internal static bool Throw(Type ExceptionType)
        {
            if (ExceptionType == typeof(SimulationFrameworkWarning) || ExceptionType == typeof(SimulationWarning))
                return cPolicy == ExceptionPolicy.Debug;

            return true;
        }

        internal static bool Wrap(Type ExceptionType)
        {
            return false;
        }
    }

    class GeneralExceptionTexts
    {
        public const String SystemLoadError = "The system can not be loaded for simulation!";
        public const String SystemXMLOutErrorReplace = "The system can not be converted to an XML structure!";
        public const String SystemResultsOutErrorReplace = "The simulation Results could not be returned!";
        public const String SimulationErrorReplace = "An Exception occured during Simulation!";
    }

    class SimulationFrameworkException : System.Exception
    {
        internal SimulationFrameworkException(string message) : base(message) { }
    }

    class SimulationException : System.Exception
    {
        internal SimulationException(string message) : base(message) { }
    }

    class SimulationFrameworkWarning : System.Exception
    {
        internal SimulationFrameworkWarning(string message) : base(message) { }
    }

    class SimulationWarning : System.Exception
    {
        internal SimulationWarning(string message) : base(message) { }
    }
}
