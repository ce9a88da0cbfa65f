/*
 * Holds the state of one MPP tracker: its string configurations, a poly-string flag, meteo ids and
 * the group of related MPPs. The internal constructor fills every member, while the parameterless
 * one leaves them unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
	public class MPPTrackerConfigurationData
	{
		private Gruppe _verknRes;

		private StringConfigurations _strings;

		private bool _poly;

		private List<int> _meteoID;

		public Gruppe RelatedMpps
		{
			get
			{
				return _verknRes;
			}
			set
			{
				_verknRes = value;
			}
		}

		public StringConfigurations Strings
		{
			get
			{
				return _strings;
			}
			set
			{
				_strings = value;
			}
		}

		public bool IsPolyString
		{
			get
			{
				return _poly;
			}
			set
			{
				_poly = value;
			}
		}

		public List<int> MeteoID
		{
			get
			{
				return _meteoID;
			}
			set
			{
				_meteoID = value;
			}
		}

		/// <summary>
		/// Leaves every collection null and the poly flag false.
		/// </summary>
		public MPPTrackerConfigurationData()
		{
		}

		internal MPPTrackerConfigurationData(int numberStrings, int numberInSeries, Guid moduleAreaID, Guid inverterConfigurationGuid, Guid MppTrackerId, bool poly = false, bool optimizer = false, Gruppe bezugsMPPs = null)
		{
			MeteoID = new List<int>();
			IsPolyString = poly;
			// A supplied group is used as given; null gives a new empty group.
			RelatedMpps = bezugsMPPs ?? new Gruppe();
			// Tracker and inverter ids are passed on so every string configuration belongs to this
			// tracker.
			Strings = new StringConfigurations(numberStrings, numberInSeries, moduleAreaID, MppTrackerId, inverterConfigurationGuid, optimizer);
		}
	}
}
