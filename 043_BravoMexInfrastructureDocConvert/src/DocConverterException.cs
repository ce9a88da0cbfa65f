/*
 * Declares an Exception subclass that only passes a message, and optionally an inner exception, to
 * the base constructors.
 */
using System;

namespace BravoMex.Infrastructure.DocConverter
{
    public class DocConverterException : Exception
    {
        public DocConverterException(string message) 
            : base(message)
        { }

        public DocConverterException(string message, Exception innerException) 
            : base(message, innerException)
        { }

    }
}
