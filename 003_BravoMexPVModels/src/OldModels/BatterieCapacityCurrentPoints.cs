/*
 * Holds one current/capacity pair for a battery product, mapped to the
 * BatterieCapacityCurrentPoints table and exposed through data contract members. ProductID is the
 * foreign key that loads the Products_PVBatteries navigation, and that navigation is kept out of
 * JSON output.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System;

namespace BravoMex.PV.Models.OldModels
{

    [DataContract(Namespace = "", IsReference = true)]
    [Table("BatterieCapacityCurrentPoints")]
    public class BatterieCapacityCurrentPoints
    {
        private Guid _id;
        private Guid _productId;
        /// <summary>
        /// Both values are nullable, so a point can carry only a current, only a capacity, or
        /// neither.
        /// </summary>
        private double? _current;
        private double? _capacity;
        private Products_PVBattery _PVBatteries;

        [DataMember]
        public System.Guid ID { get => _id; set => _id = value; }

        [DataMember]
        public System.Guid ProductID { get => _productId; set => _productId = value; }
        [DataMember]
        public double? Current { get => _current; set => _current = value; }

        [DataMember]
        public double? Capacity { get => _capacity; set => _capacity = value; }

        /// <summary>
        /// This has no DataMember and is ignored by JSON, so only ProductID travels with a
        /// serialized point.
        /// </summary>
        [JsonIgnore]
        [ForeignKey("ProductID")]
        public virtual Products_PVBattery Products_PVBatteries { get => _PVBatteries; set => _PVBatteries = value; }
    }
}
