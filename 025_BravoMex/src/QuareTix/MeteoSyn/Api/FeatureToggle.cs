using System;
using System.Collections.Generic;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// Features of the climate data services switched on at run time by name.
    /// </summary>
    public static class FeatureToggle
    {
        private static readonly HashSet<string> _on = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static void SetOn(string feature)
        {
            lock (_on)
            {
                _on.Add(feature);
            }
        }

        public static bool IsOn(string feature)
        {
            lock (_on)
            {
                return _on.Contains(feature);
            }
        }
    }
}
