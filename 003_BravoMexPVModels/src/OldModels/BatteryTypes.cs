/*
 * Serializable lookup record for a battery type with a name, sort position and update time; the
 * battery products of that type are reachable through a collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(IsReference = true, Namespace = "")]
    public partial class BatteryTypes
    {
        // Primitive properties
        [DataMember]
        public System.Guid ID { get; set; }
        /// <summary>
        /// Required rejects a null, empty or whitespace name during validation, and StringLength
        /// caps it at 255 characters.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(255)]
        public string Name { get; set; }
        [DataMember]
        public int Position { get; set; }
        [DataMember]
        public System.DateTime UpdatedAt { get; set; }

        // Navigation properties
        public virtual ICollection<Products_PVBattery> Products_PVBatteries { get; set; }

        public BatteryTypes()
        {
            this.InitializePartial();

            this.Products_PVBatteries = new HashSet<Products_PVBattery>();
        }

        partial void InitializePartial();
    }
}
