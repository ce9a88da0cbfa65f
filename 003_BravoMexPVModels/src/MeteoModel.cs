/*
 * Collects the meteorological settings for a PV simulation: the spectral loss fraction, the
 * climate location, the time resolution and the diffuse and transposition model choices.
 * MeteoModel wraps this data, and only Data is serialized. The getter methods turn the chosen enum
 * values and the resolution flag into localized display text from the resource strings. Enum
 * values they don't list give an empty string. The constructors set every default.
 */
using QuareTix.PV.Common;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Simulation.Core;
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
	public class MeteoModelData
	{
		/// <summary>
		/// Anteil der spektralen Abweichung
		/// </summary>
		public ValueForGui<double> LossesDueToSpectralMismatch { get; set; }

		public ClimateLocationModel ClimateLocationModel { get; set; }

		public bool IsIrradianceInOneMinuteResolution { get; set; }

		public int WithDiffuseAndDirectIrradiance { get; set; }

		public int DiffuseAndDirectIrradianceModuleAreaNr { get; set; }

		public DiffuseModelType DiffuseModel { get; set; }

		public TranspositionModelType TranspositionModel { get; set; }

		/// <summary>
		/// The internal constructor means code in other assemblies gets this data through
		/// MeteoModel, which creates it.
		/// </summary>
		internal MeteoModelData()
		{
			// The default of 0.01 lies inside a range of 0 to 0.05, and the bounds are kept as
			// strings.
			LossesDueToSpectralMismatch = new ValueForGui<double>(r => Resources.RS_Abweichung_vom_Standardspektrum)
			{
				Value = 0.01,
				Min = "0",
				Max = "0.05",
				Quantity = Quantity.Prozent
			};

			ClimateLocationModel = new ClimateLocationModel();

			// The defaults are hourly resolution, flag 0, module area number 1, the Hofmann
			// diffuse model and the Hay-Davies transposition model.
			IsIrradianceInOneMinuteResolution = false;
			WithDiffuseAndDirectIrradiance = 0;
			DiffuseAndDirectIrradianceModuleAreaNr = 1;
			DiffuseModel = DiffuseModelType.Hofmann;
			TranspositionModel = TranspositionModelType.HayDavies;
		}
	}


	[JsonObject(MemberSerialization.OptIn)]
	public class MeteoModel
	{
		/// <summary>
		/// Data is a public field, so assigning a new MeteoModelData replaces all the defaults
		/// above.
		/// </summary>
		[JsonProperty]
		public MeteoModelData Data;

		/// <summary>
		/// This field has no JsonProperty mark, so whatever meteo file value it holds is left out
		/// of the serialized JSON.
		/// </summary>
		private readonly ValueForGui<string> _GetMeteoValueForGui;

		public MeteoModel()
		{
			Data = new MeteoModelData();

			_GetMeteoValueForGui = new ValueForGui<string>(r => Resources.RS_Klimadaten);
		}

		/// <summary>
		/// Reads the same wrapper that GetMeteoValueForGui exposes, so both always agree.
		/// </summary>
		public string GetMeteoFile => GetMeteoValueForGui.Value;

		public ValueForGui<string> GetMeteoValueForGui
		{
			get { return _GetMeteoValueForGui; }
		}

		/// <summary>
		/// Eight diffuse models map to resource text. Any other value gives an empty string rather
		/// than an error.
		/// </summary>
		public string GetDiffuseModelString()
		{
			switch (Data.DiffuseModel)
			{
				case DiffuseModelType.ReindlReduced:
					return Resources.RS_DiffuseModel_ReindlRed;
				case DiffuseModelType.OrgillHollands:
					return Resources.RS_DiffuseModel_OrgillHollands;
				case DiffuseModelType.ErbsKleinDuffie:
					return Resources.RS_DiffuseModel_ErbsKleinDuffie;
				case DiffuseModelType.BRL:
					return Resources.RS_DiffuseModel_BRL;
				case DiffuseModelType.BRL2010:
					return Resources.RS_DiffuseModel_BRL2010;
				case DiffuseModelType.PerezIneichen:
					return Resources.RS_DiffuseModel_PerezIneichen;
				case DiffuseModelType.Hofmann:
					return Resources.RS_DiffuseModel_Hofmann;
				case DiffuseModelType.Skartveit:
					return Resources.RS_DiffuseModel_Skartveit;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Only five transposition models map to text, and any other value gives an empty string.
		/// </summary>
		public string GetTranspositionModelString()
		{
			switch (Data.TranspositionModel)
			{
				case TranspositionModelType.LiuJordan:
					return Resources.RS_TranspositionModel_LiuJordan;
				case TranspositionModelType.HayDavies:
					return Resources.RS_TranspositionModel_HayDavies;
				case TranspositionModelType.Klucher:
					return Resources.RS_TranspositionModel_Klucher;
				case TranspositionModelType.Perez:
					return Resources.RS_TranspositionModel_Perez;
				case TranspositionModelType.Reindl:
					return Resources.RS_TranspositionModel_Reindl;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// When the one-minute flag is false, which is the constructor default, the hourly label is
		/// returned.
		/// </summary>
		public string GetTimeresolutionString()
		{
			if (!Data.IsIrradianceInOneMinuteResolution)
				return Resources.RS_Stundenauflösung;
			else
				return Resources.RS_Minutenauflösung;
		}
	}

}
