/*
 * Declares a marker attribute that applies only to classes and carries no data.
 */
using System;

namespace BravoMex.Infrastructure.Resources
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ResourceStringUsageFinderIgnoreScanAttribute : Attribute
    {

    }
}
