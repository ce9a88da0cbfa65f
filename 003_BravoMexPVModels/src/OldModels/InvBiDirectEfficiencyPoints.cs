/*
 * Stores one EtaX and EtaY pair for the product named by ProductID, and either value may be null.
 */
namespace BravoMex.PV.Models.OldModels
{
    using System;
	using System.Runtime.Serialization;
	using Newtonsoft.Json;
    
    [DataContract(Namespace = "", IsReference = true)]
    public class InvBiDirectEfficiencyPoints
    {
		[DataMember]
	    public System.Guid ID { get; set; }

		[DataMember]
	    public System.Guid ProductID { get; set; }

		[DataMember]
	    public Nullable<double> EtaX { get; set; }

		[DataMember]
	    public Nullable<double> EtaY { get; set; }

		/// <summary>
		/// JsonIgnore drops this from JSON, and with no DataMember it is also left out of the data
		/// contract.
		/// </summary>
		[JsonIgnore]
	    public virtual Products_PVInvBidirectional Products_PVInvBidirectional { get; set; }
    }
}
