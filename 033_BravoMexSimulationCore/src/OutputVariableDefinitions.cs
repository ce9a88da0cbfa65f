/*
 * Builds the table of output variables, each entry pairing a kind, a text key, a display name, a
 * value conversion and a precision. The conversion delegates are static fields bound to one shared
 * ValueConversions instance. Every entry built here uses the identity conversion, so its values
 * pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BravoMex.Simulation.Core
{
	internal partial class OutputVariableDefinitions
	{
		/// <summary>
		/// Divides joules by 3,600,000, the number of joules in one kilowatt-hour; for example,
		/// 7,200,000 J gives 2 kWh.
		/// </summary>
		internal static Func<double, double> KilowattHoursConversion = new Func<double, double>(ValueConversions.Instance.JoulesToKilowattHours);

		/// <summary>
		/// Subtracts 273.15; for example, 300 K gives 26.85 °C.
		/// </summary>
		internal static Func<double, double> CelsiusConversion = new Func<double, double>(ValueConversions.Instance.KelvinToCelsius);

		internal static Func<double, double> IdentityConversion = new Func<double, double>(ValueConversions.Instance.Identity);

		/// <summary>
		/// Multiplies by 180/π; for example, π radians gives 180 degrees.
		/// </summary>
		internal static Func<double, double> DegreesConversion = new Func<double, double>(ValueConversions.Instance.RadiansToDegrees);

		/// <summary>
		/// Each call returns a new list, so a caller that edits its list does not change the list
		/// of any other caller.
		/// </summary>
		internal static List<OutputVariableDefinition> GetDefinitions()
		{
			return new List<OutputVariableDefinition>
			{
				new OutputVariableDefinition
				{
					// Each key is the decimal text of an integer expression, formatted with the
					// invariant culture so that the text does not depend on the machine's locale.
					Kind = OutputVariableKind.Hour,
					Key = (13150 ^ 15794).ToString(CultureInfo.InvariantCulture),
					Name = "hour",
					Conversion = IdentityConversion,
					Precision = 2
				},
				new OutputVariableDefinition
				{
					Kind = OutputVariableKind.Minute,
					Key = (954350 ^ 947096).ToString(CultureInfo.InvariantCulture),
					Name = "minute",
					Conversion = IdentityConversion,
					Precision = 3
				},
				new OutputVariableDefinition
				{
					Kind = OutputVariableKind.Second,
					Key = (99103434 ^ 99104348).ToString(CultureInfo.InvariantCulture),
					Name = "second",
					Conversion = IdentityConversion,
					Precision = 2
				},
				new OutputVariableDefinition
				{
					Kind = OutputVariableKind.JDay,
					Key = (1969206496 >> 4).ToString(CultureInfo.InvariantCulture),
					Name = "jDay",
					Conversion = IdentityConversion,
					Precision = 1
				},
				new OutputVariableDefinition
				{
					Kind = OutputVariableKind.Month,
					Key = (775572 ^ 775902).ToString(CultureInfo.InvariantCulture),
					Name = "month",
					Conversion = IdentityConversion,
					Precision = 0
				},
				new OutputVariableDefinition
				{
					Kind = OutputVariableKind.JHour,
					Key = (14111345 ^ 14107037).ToString(CultureInfo.InvariantCulture),
					Name = "jHour",
					Conversion = IdentityConversion,
					Precision = 1
				},
				new OutputVariableDefinition
				{
					Kind = OutputVariableKind.StepSizeMinutes,
					Key = (-885137653 ^ -885137417).ToString(CultureInfo.InvariantCulture),
					Name = "stepSizeMinutes",
					Conversion = IdentityConversion,
					Precision = 1
				},
				new OutputVariableDefinition
				{
					Kind = OutputVariableKind.StepSizeSeconds,
					Key = (-1225785963 << 1).ToString(CultureInfo.InvariantCulture),
					Name = "stepSizeSeconds",
					Conversion = IdentityConversion,
					Precision = 1
				},
				new OutputVariableDefinition
				{
					Kind = OutputVariableKind.TDewK,
					Key = (0x34550921 ^ 0x3455158F).ToString(CultureInfo.InvariantCulture),
					Name = "TDewK",
					Conversion = IdentityConversion,
					Precision = 1
				},
				new OutputVariableDefinition
				{
					Kind = OutputVariableKind.SimulationTimeStep,
					Key = ((2137195289 >> 1) - 13097015).ToString(CultureInfo.InvariantCulture),
					Name = "simulationTimeStep",
					Conversion = IdentityConversion,
					Precision = 2
				},
				new OutputVariableDefinition
				{
					Kind = OutputVariableKind.TDryK,
					Key = (1112766477 ^ 1112764701).ToString(CultureInfo.InvariantCulture),
					Name = "TDryK",
					Conversion = IdentityConversion,
					Precision = 0
				}
			};
		}

		[Serializable]
		private sealed class ValueConversions
		{
			/// <summary>
			/// All four delegates above are bound to this one instance, which keeps no state, so
			/// sharing it between them is harmless.
			/// </summary>
			public static readonly ValueConversions Instance = new ValueConversions();

			internal double JoulesToKilowattHours(double i)
			{
				return i / 3600000.0;
			}

			internal double KelvinToCelsius(double i)
			{
				return i - 273.15;
			}

			internal double Identity(double i)
			{
				return i;
			}

			internal double RadiansToDegrees(double i)
			{
				return i * 57.295779513082323;
			}
		}

		/// <summary>
		/// This is a struct, so copying an entry out of the list copies its fields; editing the
		/// copy leaves the list entry as it was.
		/// </summary>
		internal struct OutputVariableDefinition
		{
			internal OutputVariableKind Kind;

			internal string Key;

			internal string Name;

			internal Func<double, double> Conversion;

			internal int Precision;
		}
	}
}
