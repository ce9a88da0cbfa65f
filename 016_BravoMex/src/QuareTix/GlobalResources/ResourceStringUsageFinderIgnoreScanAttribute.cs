/*
 * Attribute restricted to classes, carrying no data of its own.
 */
using System;

namespace QuareTix.GlobalResources
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ResourceStringUsageFinderIgnoreScanAttribute
         :
         Attribute
    {
    }
}
