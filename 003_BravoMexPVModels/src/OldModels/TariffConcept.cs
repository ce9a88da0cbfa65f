/*
 * Describes one concept of a tariff, linked back through TariffID, with a unit and an expense
 * flag. It owns a set of TariffRangeValue rows that starts empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(Namespace = "", IsReference = true)]
    public class TariffConcept
    {
        public TariffConcept()
        {
            this.TariffRangeValues = new HashSet<TariffRangeValue>();
        }

        /// <summary>
        /// Serializers skip the constructor, so this gives TariffRangeValues an empty set before
        /// members are read. That property is not a data member and would otherwise stay null.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializingMethod(StreamingContext context)
        {
            this.TariffRangeValues = new HashSet<TariffRangeValue>();
        }

        [DataMember]
        public Guid ID { get; set; }
        [DataMember]
        public Guid TariffID { get; set; }
        [DataMember]
        public int Concept { get; set; }
        [DataMember]
        [StringLength(255)]
        public string TariffUnit { get; set; }
        [DataMember]
        public bool? IsExpense { get; set; }
        public virtual ICollection<TariffRangeValue> TariffRangeValues { get; set; }
        public virtual Tariff Tariffs { get; set; }
    }
}
