/*
 * Stores one EtaX and EtaY pair for a Products_PVInvGridConn, which is joined through ProductID.
 */
namespace BravoMex.PV.Models.OldModels
{
    using System;
	using Newtonsoft.Json;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations.Schema;

	[DataContract(Namespace = "", IsReference = true)]
    public class InvEfficiencyPoint
    {
		/// <summary>
		/// Browsable(false) hides both keys and the navigation from property grids, so only the two
		/// values show there.
		/// </summary>
		[Browsable(false)]
		[DataMember]
	    public System.Guid ID { get; set; }
		[Browsable(false)]
		[DataMember]
	    public System.Guid ProductID { get; set; }
		[DataMember]
	    public Nullable<double> EtaX { get; set; }
		[DataMember]
	    public Nullable<double> EtaY { get; set; }

		/// <summary>
		/// ForeignKey binds this navigation to ProductID, and JsonIgnore with no DataMember keeps
		/// it out of both serialized forms.
		/// </summary>
		[Browsable(false)]
		[ForeignKey("ProductID")]
		[JsonIgnore]
	    public virtual Products_PVInvGridConn Products_PVInvGridConns { get; set; }
    }
}
