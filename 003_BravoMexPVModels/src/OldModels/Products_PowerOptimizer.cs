/*
 * Power optimizer subtype that stores its mode as a nullable int and its efficiency points as JSON
 * bytes, and exposes typed wrappers over both. The mode wrapper reads null as Full. The points
 * wrapper parses the stored bytes on every read, so each read returns a new list. Changing that
 * list changes nothing stored until the list is assigned back through the setter.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using QuareTix.Common.Helper;
using Newtonsoft.Json;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(Namespace = "", IsReference = true)]
    public class Products_PowerOptimizer : Product
    {
        public Products_PowerOptimizer() { }

        [DataMember]
        public int? OptimizerModeInt { get; set; }
        /// <summary>
        /// The raw bytes carry no DataMember. Data-contract output therefore carries the decoded
        /// InvEfficiencyPoints instead.
        /// </summary>
        public byte[] InvEfficiencyPointsJson { get; set; }

        [NotMapped]
        public PowerOptimizerMode PowerOptimizerMode
        {
            get
            {
                // A record whose mode was never set reads as Full. OptimizerModeInt itself stays
                // null until the setter runs.
                if (OptimizerModeInt == null)
                    return PowerOptimizerMode.Full;
                // The cast accepts any integer, including values not named in the enum.
                return (PowerOptimizerMode)OptimizerModeInt;
            }
            // Every assignment stores a non-null integer.
            set => OptimizerModeInt = (int)value;
        }

        [DataMember]
        public double? VocReduction { get; set; }
        [DataMember, NotMapped]
        public System.Collections.Generic.ICollection<InvEfficiencyPoint> InvEfficiencyPoints
        {
            get
            {
                // No stored bytes gives null rather than an empty list.
                if (InvEfficiencyPointsJson == null)
                    return null;
                try
                {
                    var jsonString = StreamHelper.GetString(InvEfficiencyPointsJson);
                    return JsonConvert.DeserializeObject<System.Collections.Generic.List<InvEfficiencyPoint>>(jsonString);
                }
                catch (System.Exception ex)
                {
                    // The exception is logged and then rethrown with its original stack. A
                    // malformed blob therefore makes every read throw.
                    System.Console.WriteLine(ex);
                    throw;
                }
            }
            set
            {
                // Assigning null serializes to the JSON text null. The bytes become non-null, and
                // the getter then parses them back to null.
                var jsonString = JsonConvert.SerializeObject(value);
                InvEfficiencyPointsJson = StreamHelper.GetBytes(jsonString);
            }
        }
        [DataMember]
        public double? MaxOutputCurrentZalbeRaIndOPNotSEWR { get; set; }
        [DataMember]
        public bool ZalbeRaIndOP { get; set; }
        [DataMember]
        public bool ModuleIntegrated { get; set; }
        [DataMember]
        public double MaxInputCurrent { get; set; }
        [DataMember]
        public double MaxInputVoltage { get; set; }
        [DataMember]
        public double MaxOutputCurrent { get; set; }
        [DataMember]
        public double MaxOutputVoltage { get; set; }
        [DataMember]
        public double RatedDCInputPower { get; set; }
        [DataMember]
        public double U_MPP_Min { get; set; }
        [DataMember]
        public double U_MPP_Max { get; set; }
        [DataMember]
        public double MaxMismatch { get; set; }

        /// <summary>
        /// Link back to the base row by ID. It is kept out of JSON and out of the mapping.
        /// </summary>
        [ForeignKey("ID"), JsonIgnore, NotMapped]
        public virtual Product Products { get; set; }
    }
}
