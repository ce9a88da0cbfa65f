/*
 * Generator product subtype that adds AC ratings, a fuel link and a set of fuel consumptions. The
 * constructor and the OnDeserializing hook both call Initialize, so the consumption set starts
 * empty however the object is created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(Namespace = "", IsReference = true)]
    public class Products_Generator : Product {

        public Products_Generator() => Initialize();

        /// <summary>
        /// The data-contract serializer does not run constructors, so without this hook the
        /// collection would be null after deserialization.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializingMethod(StreamingContext context) => Initialize();

        /// <summary>
        /// Initialize replaces the set, so calling it on a loaded object discards any consumptions
        /// already held.
        /// </summary>
        public void Initialize()
        {
            GeneratorFuelConsumptions = new HashSet<GeneratorFuelConsumptions>();
        }

        [DataMember]
        public Guid FuelID { get; set; }
        [DataMember]
        public double? AC_RatedVoltage { get; set; }
        [DataMember]
        public double? AC_RatedPower { get; set; }
        [DataMember]
        public double? AC_MaxPower { get; set; }
        [DataMember]
        public double? AC_RatedCurrent { get; set; }
        [DataMember]
        public int? NumberOfPhases { get; set; }

        // Navigation properties
        [DataMember]
        public virtual Fuels Fuels { get; set; }
        /// <summary>
        /// Without DataMember this collection is not serialized, so it comes back as the empty set
        /// from Initialize.
        /// </summary>
        public virtual ICollection<GeneratorFuelConsumptions> GeneratorFuelConsumptions { get; set; }

        /// <summary>
        /// ForeignKey("ID") names the key shared with the base row. NotMapped keeps the link out of
        /// the mapping.
        /// </summary>
        [NotMapped]
        [ForeignKey("ID")]
        public virtual Product Products { get; set; }
    }
}
