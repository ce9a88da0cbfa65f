/*
 * Serializable company record with identity, version, descriptive and audit fields, and the
 * collection of products the company owns. The constructor runs the partial hook before creating
 * the empty product set, and ToString shows the company's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(IsReference = true, Namespace = "")]
    public partial class Company
    {
        // System Fields
        [DataMember]
        public System.Guid ID { get; set; }
        [DataMember]
        public Nullable<bool> IsUserDefined { get; set; }
        [DataMember]
        public Nullable<int> Version { get; set; }

        // Firmeninformationen
        [Required]
        [StringLength(255)]
        [DataMember]
        public string Name { get; set; }
        [StringLength(1024)]
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public System.DateTime UpdatedAt { get; set; }
        [DataMember]
        public System.DateTime CreatedAt{ get; set; }
        [StringLength(255)]
        [DataMember]
        public string ShortName { get; set; } 
        [StringLength(1024)]
        [DataMember]
        public string Webseite { get; set; }
        [StringLength(255)]
        [DataMember]
        public string UpdatedBy { get; set; }
        /// <summary>
        /// Unlike UpdatedBy, CreatedBy is required, so validation fails when the creator is null or
        /// empty.
        /// </summary>
        [Required]
        [StringLength(255)]
        [DataMember]
        public string CreatedBy { get; set; }

        // Navigation properties
        [JsonIgnore]
        [ForeignKey("CompanyID")]
        public virtual ICollection<Product> Products { get; set; }

        public Company()
        {
            this.InitializePartial();
            
            // JsonIgnore keeps Newtonsoft from writing Products, and because it lacks DataMember
            // the data contract serializer skips it too. ForeignKey ties the set to products
            // through CompanyID.
            this.Products = new HashSet<Product>();
        }

        partial void InitializePartial();


        public override string ToString()
        {
            // Returns null when Name has not been set.
            return this.Name;
        }
    }
}
