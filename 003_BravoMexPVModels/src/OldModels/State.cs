/*
 * Describes a state that belongs to one country through CountryID, with a required name of at most
 * 255 characters and fields recording who created and updated it and when.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(Namespace = "", IsReference = true)]
    public class State
    {
        [DataMember]
        public Guid ID { get; set; }
        [DataMember]
        public Guid CountryID { get; set; }
        [DataMember]
        [Required]
        [StringLength(255)]
        public string Name { get; set; }
        [DataMember]
        [StringLength(255)]
        public string CreatedBy { get; set; }
        [DataMember]
        public DateTime CreatedAt { get; set; }
        [DataMember]
        public DateTime UpdatedAt { get; set; }
        [DataMember]
        [StringLength(255)]
        public string UpdatedBy { get; set; }
        [DataMember]
        public bool? IsAvailable { get; set; }
        [DataMember]
        public bool? IsUserDefined { get; set; }
        /// <summary>
        /// This is not a data member, so serializing a State sends only CountryID and never the
        /// Country object.
        /// </summary>
        public virtual Country Country { get; set; }
    }
}
