/*
 * Serializable lookup record for a battery norm, holding its name, sort position and update time
 * and linking back to the battery products that use it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(IsReference = true, Namespace = "")]
    public partial class BatteryNorms
    {
        // Primitive properties
        [DataMember]
        public System.Guid ID { get; set; }
        [Required]
        [DataMember]
        [StringLength(255)]
        public string Name { get; set; }
        [DataMember]
        public int Position { get; set; }
        [DataMember]
        public System.DateTime UpdatedAt { get; set; }

        // Navigation properties
        public virtual ICollection<Products_PVBattery> Products_PVBatteries { get; set; }

        public BatteryNorms()
        {
            this.InitializePartial();

            // The empty set lets callers add products without a null check. Because it lacks
            // DataMember, the data contract serializer skips it.
            this.Products_PVBatteries = new HashSet<Products_PVBattery>();
        }

        partial void InitializePartial();
    }
}
