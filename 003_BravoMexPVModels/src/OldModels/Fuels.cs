/*
 * Describes a named fuel record tied to one PrimaryEnergyUnit through PrimaryEnergyUnitsID and to
 * a set of Products_Generator records. IsReference = true keeps shared or cyclic objects as single
 * references when the data contract is serialized. The unit navigation is a DataMember and is
 * serialized, but the generator collection is not.
 */
namespace BravoMex.PV.Models.OldModels
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;
	using System.Runtime.Serialization;
    
    
    [DataContract(Namespace = "", IsReference = true)]
    public class Fuels
    {
        public Fuels()
        {
            // Starts with an empty set, so generators can be added to a new instance without a
            // null check.
            this.Products_Generators = new HashSet<Products_Generator>();
        }
    
		[DataMember]
	    public System.Guid ID { get; set; }
		[DataMember]
	    public System.Guid PrimaryEnergyUnitsID { get; set; }
		[StringLength(1024)]
		[Required]
		[DataMember]
	    public string Name { get; set; }
		[DataMember]
	    public System.DateTime UpdatedAt { get; set; }
		[DataMember]
	    public System.DateTime CreatedAt { get; set; }
		[DataMember]
	    public Nullable<int> Position { get; set; }
		[DataMember]
	    public Nullable<bool> IsUserDefined { get; set; }
		[StringLength(255)]
		[DataMember]
	    public string UpdatedBy { get; set; }
		[Required]
		[StringLength(255)]
		[DataMember]
	    public string CreatedBy { get; set; }
    
		[DataMember]
	    public virtual PrimaryEnergyUnit PrimaryEnergyUnits { get; set; }
        public virtual ICollection<Products_Generator> Products_Generators { get; set; }
    }
}
