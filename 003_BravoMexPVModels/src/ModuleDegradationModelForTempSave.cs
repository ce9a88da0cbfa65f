/*
 * Holds degradation settings (type, first and last year and value) and extra curve points, keyed
 * by int, for a temporary save; Assign fills the point dictionary from another one.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    public class ModuleDegradationModelForTempSave
    {
        public ModuleDegradationModelForTempSave()
        {
            DegradationFurtherPoints = new Dictionary<int, double>();
        }

        public ModuleDegradation ModuleDegradation { get; set; }

        public ValueForGui<int> ModuleDegradationLastYear { get; set; }

        public ValueForGui<int> ModuleDegradationFirstYear { get; set; }

        public ValueForGui<double> ModuleDegradationLastValue { get; set; }

        public ValueForGui<double> ModuleDegradationFirstValue { get; set; }

        public Dictionary<int, double> DegradationFurtherPoints { get; set; }

        /// <summary>
        /// Appends to the existing points without clearing them, and Dictionary.Add throws
        /// ArgumentException on a key already present; a null argument fails in the foreach.
        /// </summary>
        public void Assign(Dictionary<int, double> Degradation)
        {
            foreach (var item in Degradation)
            {
                DegradationFurtherPoints.Add(item.Key, item.Value);
            }
        }
    }
}
