/*
 * Represents a named, ordered battery application entry that many battery products can point to,
 * exchanged as a data contract with object references preserved. The constructor starts the
 * product collection as an empty HashSet, so callers can add to it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(Namespace = "", IsReference = true)]
    public class BatteryApplications
    {
        private System.Guid _id;
        private string _name;
        private int _position;
        private DateTime _updatedAt;
        private ICollection<Products_PVBattery> _Products_PVBatteries;
        public BatteryApplications()
        {
            this.Products_PVBatteries = new HashSet<Products_PVBattery>();
        }

        [DataMember]
        public System.Guid ID { get => _id; set => _id = value; }

        /// <summary>
        /// The annotations require a name of at most 255 characters, but the setter accepts
        /// anything, so they only take effect when data annotation validation is run.
        /// </summary>
        [DataMember]
        [StringLength(255)]
        [Required]
        public string Name { get => _name; set => _name = value; }

        [DataMember]
        public int Position { get => _position; set => _position = value; }

        [DataMember]
        public DateTime UpdatedAt { get => _updatedAt; set => _updatedAt = value; }

        /// <summary>
        /// This has no DataMember, so the linked products are left out when the entry is
        /// serialized.
        /// </summary>
        public virtual ICollection<Products_PVBattery> Products_PVBatteries { get => _Products_PVBatteries; set => _Products_PVBatteries = value; }
    }
}
