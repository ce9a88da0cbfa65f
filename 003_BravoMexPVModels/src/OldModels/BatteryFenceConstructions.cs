/*
 * Serializable lookup record for a battery fence construction: a name, a sort position and an
 * update time, plus the battery products that refer to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(IsReference = true, Namespace = "")]
    public partial class BatteryFenceConstructions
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

        public BatteryFenceConstructions()
        {
            // The hook runs before the collection is assigned, so any implementation of it still
            // sees a null Products_PVBatteries.
            this.InitializePartial();

            this.Products_PVBatteries = new HashSet<Products_PVBattery>();
        }

        partial void InitializePartial();
    }
}
