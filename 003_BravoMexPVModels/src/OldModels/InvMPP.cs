/*
 * Describes one tracker's voltage, current and power limits for a Products_PVInvGridConn, mapped
 * to the InvMPP table. Equals compares only those four limits and ignores ID, ProductID and
 * Postion, so records with different keys can still be equal.
 */
namespace BravoMex.PV.Models.OldModels
{
	using System;
	using Newtonsoft.Json;
	using System.Runtime.Serialization;
	using FluentValidation;
	using QuareTix.Common;
	using System.ComponentModel.DataAnnotations.Schema;

	[Serializable]
	[Table("InvMPP")]
	[DataContract(Namespace = "", IsReference = true)]
	public class InvMPP
    {
		#region Custom

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// An argument of any other type becomes null here and compares unequal.
			var checkIfEqual = obj as InvMPP;

			if (checkIfEqual == null)
				return false;

			// Trackers are not equal when any of the four limits is null on either
			// side.
			if (!U_MPP_Min.HasValue || !U_MPP_Max.HasValue || !MaxCurrentPerMPP_Tracker.HasValue || !MaxPowerPerMPP_Tracker.HasValue ||
				!checkIfEqual.U_MPP_Min.HasValue || !checkIfEqual.U_MPP_Max.HasValue || !checkIfEqual.MaxCurrentPerMPP_Tracker.HasValue || !checkIfEqual.MaxPowerPerMPP_Tracker.HasValue)
				return false;

			// Both sides go through Round(2) and all four limits must match. Because of the null
			// check above, an instance missing any limit is not equal even to itself.
			return
				U_MPP_Min.Value.Round(2).Equals(checkIfEqual.U_MPP_Min.Value.Round(2)) &&
				U_MPP_Max.Value.Round(2).Equals(checkIfEqual.U_MPP_Max.Value.Round(2)) &&
				MaxCurrentPerMPP_Tracker.Value.Round(2).Equals(checkIfEqual.MaxCurrentPerMPP_Tracker.Value.Round(2)) &&
				MaxPowerPerMPP_Tracker.Value.Round(2).Equals(checkIfEqual.MaxPowerPerMPP_Tracker.Value.Round(2));
		}
		#endregion

		[JsonIgnore]
		public virtual Products_PVInvGridConn Products_PVInvGridConn { get; set; }

		[DataMember]
		public Guid ID { get; set; }

		[DataMember]
		public Guid ProductID { get; set; }

		[DataMember]
		public double? MaxCurrentPerMPP_Tracker { get; set; }

		[DataMember]
		public double? MaxPowerPerMPP_Tracker { get; set; }

		[DataMember]
		public double? U_MPP_Min { get; set; }

		[DataMember]
		public double? U_MPP_Max { get; set; }

		[DataMember]
		public int? Postion { get; set; }
	}
}
