/*
 * Holds a tariff with its set of TariffConcept children and its HtNt settings. The settings are
 * stored as bytes in HtNtJson and reach serializers only through HtNt. Reading HtNt parses those
 * bytes, and writing it replaces them.
 */
using QuareTix.Common.Helper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(Namespace = "", IsReference = true)]
    public class Tariff
    {
        public Tariff()
        {
            this.TariffConcepts = new HashSet<TariffConcept>();
        }

        /// <summary>
        /// The data contract serializer does not run constructors, so this callback gives
        /// TariffConcepts an empty set before members are read. TariffConcepts is not a data
        /// member, so without this it would stay null.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializingMethod(StreamingContext context)
        {
            this.TariffConcepts = new HashSet<TariffConcept>();
        }

        [DataMember]
        [NotMapped]
        public HtNt HtNt
        {
            // Each read builds a new HtNt from the bytes, so changing the members of a returned
            // object leaves HtNtJson unchanged. Assign the object back to store the change.
            get
            {
                if (this.HtNtJson == null)
                {
                    return null;
                }
                try
                {
                    return JsonConvert.DeserializeObject<HtNt>(StreamHelper.GetString(this.HtNtJson));
                }
                catch (Exception)
                {
                    // Bytes that fail to parse read as null, the same as having no stored value,
                    // so callers cannot tell the two cases apart.
                    return null;
                }
            }
            set
            {
                // A null value serializes to the JSON text null, so HtNtJson keeps bytes instead
                // of becoming null.
                var json = JsonConvert.SerializeObject(value);
                this.HtNtJson = StreamHelper.GetBytes(json);
            }
        }

        [DataMember]
        public Guid ID { get; set; }
        [DataMember]
        public Guid CountryID { get; set; }
        [DataMember]
        [StringLength(255)]
        public string City { get; set; }
        [DataMember]
        public Guid? UtilityCompanyID { get; set; }
        /// <summary>
        /// CreatedBy is serialized but marked not mapped, so unlike UpdatedBy it is not stored with
        /// the row.
        /// </summary>
        [DataMember]
        [StringLength(255)]
        [NotMapped]
        public string CreatedBy { get; set; }
        [DataMember]
        public DateTime CreatedAt { get; set; }
        [DataMember]
        [StringLength(255)]
        public string UpdatedBy { get; set; }
        [DataMember]
        public DateTime UpdatedAt { get; set; }
        [DataMember]
        public bool? IsAvailable { get; set; }
        [DataMember]
        public bool? IsUserDefined { get; set; }
        [DataMember]
        public int? PayoutDuration { get; set; }
        [DataMember]
        public DateTime? ValidFrom { get; set; }
        [DataMember]
        public bool? Zoning { get; set; }
        [DataMember]
        public bool? IsDemandTariff { get; set; }
        [DataMember]
        [StringLength(255)]
        public string Name { get; set; }
        [DataMember]
        public int TypeOfCustomer { get; set; }
        [DataMember]
        [StringLength(255)]
        public string InstallationType { get; set; }
        [DataMember]
        public bool? IsNetMetering { get; set; }
        [DataMember]
        [StringLength(255)]
        public string PeriodicDuration { get; set; }
        [DataMember]
        public bool? SaldoRollover { get; set; }
        [DataMember]
        [StringLength(255)]
        public string ThresholdType_1 { get; set; }
        [DataMember]
        public double? ThresholdValue_1 { get; set; }
        [DataMember]
        public bool? FullYearPayout { get; set; }
        /// <summary>
        /// This is not a data member, so the raw bytes stay out of serialized output, and HtNt
        /// carries the same content there instead.
        /// </summary>
        [MaxLength]
        public Byte[] HtNtJson { get; set; }
        [DataMember]
        public double? MinimumPrice{ get; set; }
        [DataMember]
        public int? MinimumPriceUnitId { get; set; }
        public virtual Country Country { get; set; }
        public virtual State State { get; set; }
        public virtual ICollection<TariffConcept> TariffConcepts { get; set; }
        public virtual UtilityCompany UtilityCompany { get; set; }
    }
}
