/*
 * Holds the tracking settings of one module field as GUI-bound values: the tracking kind, a
 * backtracking switch, ground utilization and two rotation limits. An internal constructor sets
 * every default, and the properties only pass whole ValueForGui instances to and from their
 * backing fields.
 */
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Pv-Nachführung für 1 Modulfeld
    /// </summary>
    public class PvTrackingModelData
    {
        private ValueForGui<int> _kindOfTracking;

        private ValueForGui<bool> _backtracking;

        private ValueForGui<double> _groundUtilization;

        private ValueForGui<int> _rotationLimitOne;

        private ValueForGui<int> _rotationLimitTwo;

        internal PvTrackingModelData()
        {
            // The tracking kind is an integer code starting at 0 with no Min or Max set, so its
            // range is left to whatever reads it.
            KindOfTracking = new ValueForGui<int>(r => Resources.RS_Nachfuehrung) { Value = 0 };

            Backtracking = new ValueForGui<bool>() { Value = true };

            // Ground utilization is bounded to 0.1–2 and defaults to 0.4; unlike the rotation
            // limits, it carries no label or unit.
            GroundUtilization = new ValueForGui<double>() { Min = 0.1, Max = 2, Value = 0.4 };

            // Both rotation limits are in degrees: limit one within 0–180, limit two (an azimuth
            // sweep) within 0–360. Limit one defaults to the full 180°, limit two to 90°.
            RotationLimitOne = new ValueForGui<int>(r => Resources.RS_DrehbegrenzungOeffnungDrehwinkel) { Min = 0, Max = 180, Value = 180, UnitText = "°" };

            RotationLimitTwo = new ValueForGui<int>(r => Resources.RS_DrehbegrenzungAzimuth) { Min = 0, Max = 360, Value = 90, UnitText = "°" };
        }

        public ValueForGui<int> KindOfTracking
        {
            get => _kindOfTracking;

            set => _kindOfTracking = value;
        }

        public ValueForGui<bool> Backtracking
        {
            get => _backtracking;

            set => _backtracking = value;
        }

        public ValueForGui<double> GroundUtilization
        {
            get => _groundUtilization;

            set => _groundUtilization = value;
        }

        /// <summary>
        /// Assigning a new instance replaces the bounds and unit set in the constructor, not only
        /// the value.
        /// </summary>
        public ValueForGui<int> RotationLimitOne
        {
            get => _rotationLimitOne;

            set => _rotationLimitOne = value;
        }

        public ValueForGui<int> RotationLimitTwo
        {
            get => _rotationLimitTwo;

            set => _rotationLimitTwo = value;
        }
    }
}
