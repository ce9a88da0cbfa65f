/*
 * Describes a battery as a product subtype for both data-contract serialization and the database
 * mapping. Guid properties hold the keys of its norm, construction, type, fence construction and
 * application, and virtual navigation properties point at those lookup entities. Only scalar
 * members and the capacity-current points travel through the data contract. The point collection
 * is created both by the constructor and before data-contract deserialization, so code can add to
 * it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(Namespace = "", IsReference = true)]
    public class Products_PVBattery: Product
    {
        [DataMember]
        public System.Guid Norm { get; set; }
        [DataMember]
        public System.Guid Construction { get; set; }
        [DataMember]
        public System.Guid BatteryType { get; set; }
        [DataMember]
        public System.Guid FenceConstruction { get; set; }
        [DataMember]
        public System.Guid Application { get; set; }
        [DataMember]
        public Nullable<double> RatedCapacity { get; set; }
        [DataMember]
        public Nullable<double> ChargeEfficiency { get; set; }
        [DataMember]
        public Nullable<double> DischargeEfficiency { get; set; }
        [DataMember]
        public Nullable<double> Selfdischarge { get; set; }
        [DataMember]
        public Nullable<double> RatedVoltage { get; set; }
        [DataMember]
        public Nullable<double> InternalResistance { get; set; }
        [DataMember]
        public Nullable<double> Length { get; set; }
        [DataMember]
        public Nullable<double> Width { get; set; }
        [DataMember]
        public Nullable<double> Height { get; set; }
        [DataMember]
        public Nullable<double> Weight { get; set; }
        [DataMember]
        public Nullable<double> HeatCapacity { get; set; }
        [DataMember]
        public Nullable<double> EmissionCoefficient { get; set; }
        [DataMember]
        public Nullable<double> ConvectionCoefficient { get; set; }
        [DataMember]
        public Nullable<double> LifeCycles { get; set; }
        [DataMember]
        public Nullable<double> NumberOfCellsSerie { get; set; }
        [DataMember]
        public Nullable<double> NumberOfCellsParallel { get; set; }
        [DataMember]
        public Nullable<double> LifeCycles20 { get; set; }
        [DataMember]
        public Nullable<double> LifeCycles40 { get; set; }
        [DataMember]
        public Nullable<double> LifeCycles60 { get; set; }
        [DataMember]
        public Nullable<double> LifeCycles80 { get; set; }
        
        /// <summary>
        /// This is the only navigation marked DataMember, so it is the single related collection
        /// the data contract carries along with the battery.
        /// </summary>
        [DataMember]
        public virtual ICollection<BatterieCapacityCurrentPoints> BatterieCapacityCurrentPoints { get; set; }
        [JsonIgnore]
        public virtual BatteryApplications BatteryApplications { get; set; }
        [JsonIgnore]
        public virtual BatteryConstructions BatteryConstructions { get; set; }
        [JsonIgnore]
        public virtual BatteryFenceConstructions BatteryFenceConstructions { get; set; }
        [JsonIgnore]
        public virtual BatteryNorms BatteryNorms { get; set; }
        /// <summary>
        /// ForeignKey ties this navigation to the BatteryType Guid above, whose name differs from
        /// the navigation's and so would not pair with it by convention.
        /// </summary>
        [JsonIgnore]
        [ForeignKey("BatteryType")]
        public virtual BatteryTypes BatteryTypes { get; set; }
        /// <summary>
        /// NotMapped makes the mapping ignore this property, so its ForeignKey attribute does not
        /// shape the schema; JsonIgnore and the missing DataMember keep it out of serialization.
        /// </summary>
        [JsonIgnore]
        [ForeignKey("ID")]
        [NotMapped]
        public virtual Product Products { get; set; }
        /// <summary>
        /// Having no DataMember, this collection is left out when the class is serialized through
        /// its data contract, while it remains a mapped relation.
        /// </summary>
        public virtual ICollection<Products_PVBatterieSystem> Products_PVBatterieSystems { get; set; }

        public Products_PVBattery():base()
        {
            // Starts empty so callers can add points straight after construction.
            this.BatterieCapacityCurrentPoints = new HashSet<BatterieCapacityCurrentPoints>();
        }
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer creates the object without running the constructor, so this
            // callback, invoked before members are read, restores the empty set; otherwise a
            // payload lacking the member would leave the collection null.
            this.BatterieCapacityCurrentPoints = new HashSet<BatterieCapacityCurrentPoints>();
        }
    }
}
