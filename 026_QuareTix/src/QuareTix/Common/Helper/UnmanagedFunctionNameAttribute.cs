/*
 * An attribute for delegate types that takes a function name at construction and exposes it
 * read-only through FunctionName.
 */
using System;

namespace QuareTix.Common.Helper
{
    [AttributeUsage(AttributeTargets.Delegate)]
    class UnmanagedFunctionNameAttribute : Attribute
    {
        private readonly string _functionName;

        public string FunctionName
        {
            get { return _functionName; }
        }

        public UnmanagedFunctionNameAttribute(string functionName)
        {
            _functionName = functionName;
        }
    }
}
