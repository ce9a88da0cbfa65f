/*
 * Ties one inverter's cable settings to a CablesPerInverterModelData and exposes them as typed
 * values: the AC material and the protective-device lists are kept in Data as id strings or tuples
 * and are converted on every get and set. SynchronizeWithAllInverterModel keeps one tracker cable
 * for each used MPP tracker of the inverter, and the resistance and cross-section helpers read
 * Data's AC values. Copy transfers settings from another inverter's model, pairing the tracker
 * cables by their position in the list.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;

using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
	/// <summary>
	/// With opt-in serialization, Json.NET writes only members marked JsonProperty, so only Data is
	/// saved and CorrespondingInverterConfigurationGuid is not.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class CablesPerInverterModel
	{
		public CablesPerInverterModel(WrModel inverterModel)
		{
			// Data must exist before MaterialAc is set, because the setter writes
			// Data.MaterialAcId.
			Data = new CablesPerInverterModelData();
			MaterialAc = CableCalculations.CableMaterial.Copper;

			if (inverterModel != null)
			{
				// A new model has no tracker cables yet, so this adds one cable per used tracker,
				// each with empty DC and string device lists.
				SynchronizeWithAllInverterModel(inverterModel, new List<SecurityDevice>(), new List<SecurityDevice>());
				CorrespondingInverterConfigurationGuid = inverterModel.Data.InverterConfigurationGuid;
			}
		}

		[JsonProperty]
		public CablesPerInverterModelData Data;

		public Guid CorrespondingInverterConfigurationGuid { get; set; }

		public CableCalculations.CableMaterial MaterialAc
		{
			get { return EnumIdStringAttribute.GetEnumValueByIdString<CableCalculations.CableMaterial>(Data.MaterialAcId); }
			set { Data.MaterialAcId = EnumIdStringAttribute.GetIdStringByEnumValue(value); }
		}

		public List<SecurityDevice> SecurityDevices_BeforeInverter
		{
			get { return SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_BeforeInverter); }
			set { Data.SecurityDevices_BeforeInverter = SecurityDevice.GetListSecurityDeviceIds(value); }
		}

		public List<SecurityDevice> SecurityDevices_AfterInverter
		{
			get { return SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_AfterInverter); }
			set { Data.SecurityDevices_AfterInverter = SecurityDevice.GetListSecurityDeviceIds(value); }
		}

		/// <summary>
		/// Devices come out in this order: after the inverter, before the inverter, then for each
		/// tracker cable its DC devices and its string devices. Duplicates are kept.
		/// </summary>
		public List<SecurityDevice> GetSecurityDevicesPerInverterCable()
		{
			List<SecurityDevice> securityDevices = new List<SecurityDevice>();
			securityDevices.AddRange(SecurityDevices_AfterInverter);
			securityDevices.AddRange(SecurityDevices_BeforeInverter);
			foreach (CablesPerMppTrackerModel cable in Data.ListOfCablesPerMppTrackers)
			{
				// A cable whose DC connection is none contributes only its string devices.
				if (!cable.DcConnection_None)
                {
					securityDevices.AddRange(cable.SecurityDevices_Dc);
				}
				securityDevices.AddRange(cable.SecurityDevices_String);
			}
			return securityDevices;
		}

		/// <summary>
		/// Drops cables of trackers that are gone or whose strings are free, and adds one cable for
		/// each used tracker lacking one, in the tracker's place (the cables are saved and loaded by
		/// their place in tracker order); existing cables keep their settings.
		/// </summary>
		public void SynchronizeWithAllInverterModel(WrModel inverter, List<SecurityDevice> defaultSecurityDevices_Dc, List<SecurityDevice> defaultSecurityDevices_String)
		{
			// Only trackers with used strings are kept, in their tracker order.
			var mpptConfigurationGuids = inverter.Data.ListOfMppTrackers.Where(mppTracker => !mppTracker.Data.Strings.IsFree).Select(mppTracker => mppTracker.MppTrackerId).ToList();

			Data.ListOfCablesPerMppTrackers.RemoveAll(cable => !mpptConfigurationGuids.Contains(cable.Data.CorrespondingMppTrackerGuid));

			foreach (Guid mpptConfigurationGuid in mpptConfigurationGuids)
			{
				var correspondingCable = Data.ListOfCablesPerMppTrackers.FirstOrDefault(cable => cable.Data.CorrespondingMppTrackerGuid == mpptConfigurationGuid);
				if (correspondingCable == null)
				{
					CablesPerMppTrackerModel newCable = new CablesPerMppTrackerModel(mpptConfigurationGuid);
					newCable.SecurityDevices_Dc = defaultSecurityDevices_Dc;
					newCable.SecurityDevices_String = defaultSecurityDevices_String;
					// The position comes from the list of used trackers. For example, with used
					// trackers A, B and C and remaining cables for A and C, the cable for B goes
					// in at index 1, which gives A, B, C.
					Data.ListOfCablesPerMppTrackers.Insert(mpptConfigurationGuids.IndexOf(mpptConfigurationGuid), newCable);
				}
			}
		}

		public double CalculateResistanceAc()
		{
			// Uses the AC length, the cross-section and the material as they are currently set.
			return CableCalculations.GetResistance(Data.CableLengthAc.Value, Data.CrossSectionAc.Value, MaterialAc);
		}

		public double CalculateCrossSectionAc(double current, double referencePower, bool neutralConductorIsUsed)
		{
			double length = Data.CableLengthAc.Value;
			if (neutralConductorIsUsed)
                length *= 2;
			return CableCalculations.GetCableCrossSectionByRelativeLosses(length, current, referencePower, MaterialAc);
		}

		public void Copy(CablesPerInverterModel cablesPerInverterModel)
        {
			Data.CrossSectionAc.Value = cablesPerInverterModel.Data.CrossSectionAc.Value;

			Data.CableLengthAc.Value = cablesPerInverterModel.Data.CableLengthAc.Value;

			MaterialAc = cablesPerInverterModel.MaterialAc;
			SecurityDevices_AfterInverter = cablesPerInverterModel.SecurityDevices_AfterInverter;
			SecurityDevices_BeforeInverter = cablesPerInverterModel.SecurityDevices_BeforeInverter;

			// Cables are paired by index up to the shorter of the two lists. Extra cables on
			// either side keep their own settings, and tracker guids are not copied.
			for (int i = 0; i < Math.Min(Data.ListOfCablesPerMppTrackers.Count, cablesPerInverterModel.Data.ListOfCablesPerMppTrackers.Count); i++)
            {
				var copyCable = cablesPerInverterModel.Data.ListOfCablesPerMppTrackers[i];
				var cable = Data.ListOfCablesPerMppTrackers[i];

				cable.Data.CableLength_Dc.Value = copyCable.Data.CableLength_Dc.Value;

				cable.Data.CrossSection_Dc.Value = copyCable.Data.CrossSection_Dc.Value;

				cable.Material_Dc = copyCable.Material_Dc;

				cable.DcConnectionType = copyCable.DcConnectionType;

				cable.SecurityDevices_Dc = copyCable.SecurityDevices_Dc;

				cable.Data.CableLength_String.Value = copyCable.Data.CableLength_String.Value;

				cable.Data.CrossSection_String.Value = copyCable.Data.CrossSection_String.Value;

				cable.Material_String = copyCable.Material_String;

				cable.SecurityDevices_String = copyCable.SecurityDevices_String;
			}
		}
	}
}
