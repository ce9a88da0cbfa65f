/*
 * Represents a named unit that Fuels records point to through their PrimaryEnergyUnitsID,
 * serialized as a data contract that keeps object references.
 */
namespace BravoMex.PV.Models.OldModels
{
    using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	[DataContract(Namespace = "", IsReference = true)]
    public class PrimaryEnergyUnit
    {
        
        public PrimaryEnergyUnit()
        {
            // Starts empty so a new unit has a usable collection. Fuels has no DataMember, so a
            // serialized unit omits its fuels, while each serialized fuel carries its unit.
            this.Fuels = new HashSet<Fuels>();
        }
    
		[DataMember]
	    public System.Guid ID { get; set; }
		[StringLength(1024)]
		[Required]
		[DataMember]
	    public string Name { get; set; }
		[DataMember]
	    public System.DateTime UpdatedAt { get; set; }

		public virtual ICollection<Fuels> Fuels { get; set; }
    }
}
