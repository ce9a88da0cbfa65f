/*
 * Persisted product-type record, marked obsolete, carrying a required Name1 of at most 50
 * characters and a required Name of at most 255.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(Namespace = "", IsReference = true)]
    [System.Obsolete]
    public class ProductType
    {
        public ProductType()
        {
            // The Products collection starts empty rather than null on new instances.
            Products = new HashSet<Product>();
        }

        [DataMember]
        public Guid ID { get; set; }
        [Required]
        [StringLength(50)]
        [DataMember]
        public string Name1 { get; set; }
        [Required]
        [StringLength(255)]
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public DateTime UpdatedAt { get; set; }

        [JsonIgnore]
        public virtual ICollection<Product> Products { get; set; }
    }
}
