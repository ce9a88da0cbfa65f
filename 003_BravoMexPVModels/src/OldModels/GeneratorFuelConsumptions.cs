/*
 * Holds one Proz and FuelAmount pair for the product named by ProductID. The Products_Generators
 * navigation has no DataMember, so only the plain values are serialized.
 */
namespace BravoMex.PV.Models.OldModels
{
    using System;
	using System.Runtime.Serialization;
    
    
    [DataContract(Namespace = "", IsReference = true)]
    public class GeneratorFuelConsumptions
    {
		[DataMember]
	    public System.Guid ID { get; set; }
		[DataMember]
	    public System.Guid ProductID { get; set; }
		[DataMember]
	    public Nullable<double> Proz { get; set; }
		[DataMember]
	    public Nullable<double> FuelAmount { get; set; }
    
	    public virtual Products_Generator Products_Generators { get; set; }
    }
}
