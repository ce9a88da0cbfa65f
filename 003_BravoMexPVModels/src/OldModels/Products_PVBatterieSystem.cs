/*
 * Holds the settings of a battery system as a product subtype, exposed to DataContractSerializer
 * through its DataMember properties and to the database mapping through the schema attributes.
 * Apart from BatteryID, every setting is nullable, so an unset value stays null rather than
 * turning into zero. The linked battery is carried by neither persistence nor the data contract.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    /// <summary>
    /// An empty namespace keeps element names unqualified, and IsReference makes the serializer
    /// write each object once and refer back to it by id, so shared or circular references
    /// serialize without repeating or recursing.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public  class Products_PVBatterieSystem: Product
    {
        [DataMember]
        public System.Guid BatteryID { get; set; }
        [DataMember]
        public Nullable<double> NominalPower { get; set; }
        [DataMember]
        public Nullable<double> MaxCharge { get; set; }
        [DataMember]
        public Nullable<double> MaxDischarge { get; set; }
        [DataMember]
        public Nullable<double> BatteryVoltage { get; set; }
        [DataMember]
        public Nullable<int> NumberOfBatteriesParallel { get; set; }
        [DataMember]
        public Nullable<double> E0 { get; set; }
        [DataMember]
        public Nullable<double> E25 { get; set; }
        [DataMember]
        public Nullable<double> E50 { get; set; }
        [DataMember]
        public Nullable<double> E75 { get; set; }
        [DataMember]
        public Nullable<double> E100 { get; set; }
        [DataMember]
        public Nullable<double> E125 { get; set; }
        [DataMember]
        public Nullable<double> MaxSoc { get; set; }
        [DataMember]
        public Nullable<double> MinSoc { get; set; }
        /// <summary>
        /// MinSoc and SocMin are two separate members, each stored and serialized under its own
        /// name, so setting one leaves the other unchanged.
        /// </summary>
        [DataMember]
        public Nullable<double> SocMin { get; set; }
        [DataMember]
        public Nullable<double> SocBoostStart { get; set; }
        [DataMember]
        public Nullable<double> SocBoostEnd { get; set; }
        [DataMember]
        public Nullable<double> SocFloatStart { get; set; }
        [DataMember]
        public Nullable<double> SocFullEnd { get; set; }
        [DataMember]
        public Nullable<double> SocEqualEnd { get; set; }
        [DataMember]
        public Nullable<double> BoostDuration { get; set; }
        [DataMember]
        public Nullable<double> DurationFull { get; set; }
        [DataMember]
        public Nullable<double> DurationEqualisation { get; set; }
        [DataMember]
        public Nullable<double> CycleFull { get; set; }
        [DataMember]
        public Nullable<double> CycleEqualisation { get; set; }
        [DataMember]
        public Nullable<int> KindOfBatterySystem { get; set; }
        [DataMember]
        public Nullable<int> Coupling { get; set; }
        /// <summary>
        /// NotMapped keeps this out of the database schema, and without DataMember the data
        /// contract skips it too, so neither loading nor serialization fills it.
        /// </summary>
        [NotMapped]
        public Products_PVBattery Products_PVBatteries { get; set; }
    }
}
