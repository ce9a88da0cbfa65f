/*
 * Defines the base product record, used both as a data-contract type and as a mapped entity. It
 * holds the audit, naming and status columns, a required company link, a product type link, and
 * unmapped links to per-kind subtype records. Because the class carries DataContract, only
 * DataMember properties are serialized. JsonIgnore then removes some of those from Newtonsoft JSON
 * while leaving them in data-contract output.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace BravoMex.PV.Models.OldModels
{

    /// <summary>
    /// IsReference = true makes the data-contract serializer write object ids and references. A
    /// product reached twice, for example through a subtype's Products link, is emitted once
    /// instead of being recursed into again.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class Product
    {
        public Product() { }

        [DataMember]
        public Guid ID { get; set; }
        [DataMember]
        public int? Version { get; set; }
        /// <summary>
        /// Required rejects null and empty strings during validation, and StringLength caps the
        /// value at 255 characters.
        /// </summary>
        [Required, StringLength(255), DataMember]
        public string Name { get; set; }
        [DataMember, StringLength(255)]
        public string CreatedBy { get; set; }
        [DataMember]
        public DateTime CreatedAt { get; set; }
        [StringLength(255), DataMember]
        public string UpdatedBy { get; set; }
        [DataMember]
        public DateTime UpdatedAt { get; set; }
        [DataMember]
        public bool? IsUserDefined { get; set; }
        [StringLength(255), DataMember]
        public string ShortName { get; set; }
        [DataMember]
        public bool? Discontinued { get; set; }
        [DataMember]
        public bool? IsCorrupted { get; set; }
        [DataMember]
        public Guid CompanyID { get; set; }
        [DataMember]
        public Guid ProductTypeID { get; set; }
        [DataMember]
        public byte[] Graphic { get; set; }
        [StringLength(1024), DataMember]
        public string Description { get; set; }

        // Navigation properties
        [DataMember]
        [ForeignKey("CompanyID"), JsonIgnore]
        public virtual Company Company { get; set; }
        /// <summary>
        /// The subtype links are not mapped to columns, so they are only populated when code sets
        /// them.
        /// </summary>
        [NotMapped]
        public virtual Products_Generator Products_Generators { get; set; }
        [JsonIgnore, DataMember]
        public virtual ProductType ProductType { get; set; }
        [NotMapped, JsonIgnore]
        public virtual Products_PVBattery Products_PVBatteries { get; set; }
        [NotMapped]
        public virtual Products_PVInvBidirectional Products_PVInvBidirectional { get; set; }
        [NotMapped]
        public virtual Products_PVInvGridConn Products_PVInvGridConns { get; set; }
        [NotMapped]
        public virtual Products_PVModule Products_PVModules { get; set; }

        /// <summary>
        /// With NotMapped and no DataMember, this value is neither stored nor serialized, so it
        /// exists only in memory.
        /// </summary>
        [NotMapped]
        public string FilterText { get; set; }
    }
}
