using System;
using System.Runtime.CompilerServices;
namespace QuareTix.Common.Helper
{
    /// <summary>
    /// An access denied exception is returned when the current user does not have permission to perform an action.
    /// </summary>
    public class AlsavexAccessDeniedException : Exception
    {
        /// <summary>
        /// Initializes a new AlsavexAccessDeniedException using the default error message.
        /// </summary>
        public AlsavexAccessDeniedException()
        {
        }

        /// <summary>
        /// Initializes a new AlsavexAccessDeniedException with the given message.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public AlsavexAccessDeniedException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new AlsavexAccessDeniedException with the given message and inner exception.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception.</param>
        public AlsavexAccessDeniedException(string message, Exception inner) : base(message, inner)
        {
        }

    }
}
