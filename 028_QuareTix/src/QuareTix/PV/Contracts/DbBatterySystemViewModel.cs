using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable once CheckNamespace

namespace QuareTix.PV.Contracts
{
    /// <summary>
    /// All settings are plain auto-properties, so assigning one raises no change notification of
    /// its own.
    /// </summary>
    public class DbBatterySystemViewModel : ObservableObject
    {
        /// <summary>
        /// Only a flag; nothing in this class blocks writes when it is set.
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Minimaler, nach Absprache mit Hersteller oder auch auf Grund der Effizienzkurve gewünschter Ladezustand
        /// </summary>
        public double SocMin { get; set; }
        /// <summary>
        /// No ordering or range between the state-of-charge thresholds is enforced here.
        /// </summary>
        public double SocBoostStart { get; set; }
        public double SocBoostEnd { get; set; }
        public double SocFloatStart { get; set; }
        public double SocFullEnd { get; set; }
        public double SocEqualEnd { get; set; }

        /// <summary>
        /// Der Boost-Prozess wird erst ausgelöst, wenn die maximale Ladespannung während der definierten Zeit gehalten wird.
        /// </summary>
        public double BoostDuration { get; set; }
        /// <summary>
        /// No unit is fixed by this type; the value is stored as given.
        /// </summary>
        public double DurationFull { get; set; }
        public double DurationEqualisation { get; set; }

        /// <summary>
        /// Flag ein- oder ausschalten von Zyklisch durchgeführter Prozesse nach Ablauf einer gewissen Zeit z.B. alle 10T.
        /// </summary>
        public double CycleFull { get; set; }    
        public double CycleEqualisation { get; set; }

    }
}
