// Stand-in for the licence component Cp (QuareTix.Lm): the licence state it reports.
using System;

namespace QuareTix.Lm
{
    /// <summary>
    /// Licence state records: a new LicenseValues reports unregistered, type Full, zero remaining
    /// days, not in trial, and an empty Registration.
    /// </summary>
    public enum LicenseType
    {
        Full,
        Trial
    }

    public class Registration
    {
        public string UserName { get; set; }
        public string Company { get; set; }
        public string Serial { get; set; }
    }

    public class LicenseValues
    {
        public bool Registered { get; set; }
        public LicenseType LicenseType { get; set; }
        public int RemainingDays { get; set; }
        public bool IsInTrialTime { get; set; }
        public DateTime Maintenance { get; set; }
        public Registration Registration { get; set; } = new Registration();
    }
}
