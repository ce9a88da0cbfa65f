/*
 * Holds one optional Range, Key and Value triple, tied to a concept through the nullable
 * ConceptID.
 */
using System;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(Namespace = "", IsReference = true)]
    public class TariffRangeValue
    {
        [DataMember]
        public Guid ID { get; set; }
        [DataMember]
        public Guid? ConceptID { get; set; }
        [DataMember]
        public double? Range { get; set; }
        [DataMember]
        public double? Key { get; set; }
        [DataMember]
        public double? Value { get; set; }
        /// <summary>
        /// This navigation property is serialized. IsReference writes a repeated concept once and
        /// refers back to it after that.
        /// </summary>
        [DataMember]
        public virtual TariffConcept TariffConcepts { get; set; }
    }
}
