/*
 * Wraps the degradation settings in one Data object, which is the only member written by JSON, and
 * offers a deep copy, a way to add curve points and a plausibility check for logarithmic
 * degradation.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// With OptIn, only members marked JsonProperty are serialized, here only Data.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PvModuleDegradationModel
    {
        private PvModuleDegradationModelData _data;

        [JsonProperty]
        public PvModuleDegradationModelData Data
        {
            get => _data;
            set => _data = value;
        }

        public PvModuleDegradationModel()
        {
            Data = new PvModuleDegradationModelData();
        }

        /// <summary>
        /// The copy has its own LinearPoints dictionary and its values on the new instance's own
        /// GUI objects, so later edits of either model leave the other as it was.
        /// </summary>
        public PvModuleDegradationModel Copy()
        {
            // The nested initializer Data = { ... } sets members on the Data object the
            // constructor just created instead of replacing it, and FirstValue = { Value = ... }
            // likewise writes into that instance's own GUI objects.
            return new  PvModuleDegradationModel { Data =
                {
                    TypeOfDegradation = Data.TypeOfDegradation,
                    LinearPoints = new Dictionary<int, double>(Data.LinearPoints),
                     FirstValue = { Value = Data.FirstValue.Value},
                     FirstYear = {Value = Data.FirstYear.Value},
                    LastValue = { Value = Data.LastValue.Value},
                    LastYear = {Value = Data.LastYear.Value}
                },
            };
        }
             
        /// <summary>
        /// Adds to the current LinearPoints without clearing them; a key that already exists makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public void Assign(Dictionary<int, double> degradation)
        {
            foreach (var item in degradation)
            {
                Data.LinearPoints.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Only logarithmic degradation is checked; every other type passes. Example: FirstValue 30
        /// in year 10 and LastValue 10 in year 25 give 70 &lt;= 90, and 70/10*25 = 175 &gt;= 90, so
        /// the result is true.
        /// </summary>
        public bool CheckData()
        {
            if (Data.TypeOfDegradation != ModuleDegradation.Logarithmisch) 
            {
                return true;
            }

            var lastYieldMin = 100.0 - Data.LastValue.Value;
            var firstYield = 100.0 - Data.FirstValue.Value;
            // Holds when FirstValue is at least LastValue.
            var firstYieldMinor = firstYield <= lastYieldMin;

            
            // FirstYear.Value is int but firstYield is double, so a FirstYear of 0 gives infinity
            // (or NaN when firstYield is 0) instead of throwing.
            var firstYieldPerEveryYear = firstYield/Data.FirstYear.Value * Data.LastYear.Value;
            var fistYieldPerYearOk = firstYieldPerEveryYear >= lastYieldMin;

            return firstYieldMinor && fistYieldPerYearOk;
        }
    }
}
