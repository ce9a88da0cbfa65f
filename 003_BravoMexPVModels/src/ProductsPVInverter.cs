/*
 * Holds an inverter's datasheet values as a plain data object: DC input limits, AC output ratings,
 * consumption and matching-efficiency figures, and three groups of MPP tracker limits. Each
 * property reads or writes its own backing field. Nothing is validated, clamped or derived here,
 * so inconsistent values are stored exactly as given, such as a maximum below a rating or a
 * voltage minimum above its maximum. The constructor fixes the entry and product type as inverter
 * through ProductsBaseWithEtaCurve, and callers fill in the properties after construction.
 */
namespace BravoMex.PV.Models
{
	public class ProductsPVInverter : ProductsBaseWithEtaCurve
	{
		/// <summary>
		/// The DC fields here and the AC fields below are independent. Nothing ties DC_PowerRating
		/// to AC_PowerRating, or a rating to its Max value, so consumers must not assume
		/// MaxDC_Power &gt;= DC_PowerRating.
		/// </summary>
		private double dcPowerRating;

		private double maxDcPower;

		private double nominalVoltageDc;

		private double maxInputVoltageDc;

		private double maxCurrentDc;

		private double maxShortCircuitCurrentDc;

		private double dcInputCount;

		private double acPowerRating;

		private double maxAcPower;

		/// <summary>
		/// Nullable, unlike the other electrical values, so an absent AC voltage stays null rather
		/// than becoming 0 until something sets it.
		/// </summary>
		private double? voltageAc;

		/// <summary>
		/// Stored as a plain int with no range check, so 0 or a negative phase count is accepted as
		/// given.
		/// </summary>
		private int numberOfPhases;

		private bool withTransformer;

		private double changeOfEtaDependentOnVoltage;

		private double feedInFrom;

		private double standbyConsumption;

		private double nightConsumption;

		/// <summary>
		/// The two matching-efficiency values are stored separately. Neither is checked against a
		/// range, so readers cannot assume a scale such as 0..1 or 0..100 from this class.
		/// </summary>
		private double matchingEtaMpp20;

		private double matchingEtaMpp100;

		private int parallelOperating;

		/// <summary>
		/// First MPP tracker group: a count, then current, short-circuit current, power and a
		/// voltage window. Groups 2 and 3 repeat the same six fields, so a layout change to one
		/// group normally needs the same change in the other two.
		/// </summary>
		private int mppt1NrOf;

		private double mppt1MaxCurrent;

		private double mppt1MaxShortCircuitCurrent;

		private double mppt1MaxPower;

		/// <summary>
		/// Lower and upper MPP voltage bounds are separate fields with no ordering check. If set
		/// that way, MPPT1_U_MPP_Min can exceed MPPT1_U_MPP_Max.
		/// </summary>
		private double mppt1UMppMin;

		private double mppt1UMppMax;

		/// <summary>
		/// Second tracker group, same six fields and the same lack of checks as group 1.
		/// </summary>
		private int mppt2NrOf;

		private double mppt2MaxCurrent;

		private double mppt2MaxShortCircuitCurrent;

		private double mppt2MaxPower;

		private double mppt2UMppMin;

		private double mppt2UMppMax;

		/// <summary>
		/// Third tracker group. A count of 0 here is stored like any other value and does not clear
		/// the group's other fields.
		/// </summary>
		private int mppt3NrOf;

		private double mppt3MaxCurrent;

		private double mppt3MaxShortCircuitCurrent;

		private double mppt3MaxPower;

		private double mppt3UMppMin;

		private double mppt3UMppMax;

		public double DC_PowerRating
		{
			get
			{
				return dcPowerRating;
			}
			set
			{
				dcPowerRating = value;
			}
		}

		public double MaxDC_Power
		{
			get
			{
				return maxDcPower;
			}
			set
			{
				maxDcPower = value;
			}
		}

		public double NominalVoltageDC
		{
			get
			{
				return nominalVoltageDc;
			}
			set
			{
				nominalVoltageDc = value;
			}
		}

		public double MaxInputVoltageDC
		{
			get
			{
				return maxInputVoltageDc;
			}
			set
			{
				maxInputVoltageDc = value;
			}
		}

		public double MaxCurrentDC
		{
			get
			{
				return maxCurrentDc;
			}
			set
			{
				maxCurrentDc = value;
			}
		}

		public double MaxShortCircuitCurrentDC
		{
			get
			{
				return maxShortCircuitCurrentDc;
			}
			set
			{
				maxShortCircuitCurrentDc = value;
			}
		}

		public double DC_InputCount
		{
			get
			{
				return dcInputCount;
			}
			set
			{
				dcInputCount = value;
			}
		}

		public double AC_PowerRating
		{
			get
			{
				return acPowerRating;
			}
			set
			{
				acPowerRating = value;
			}
		}

		public double MaxAC_Power
		{
			get
			{
				return maxAcPower;
			}
			set
			{
				maxAcPower = value;
			}
		}

		/// <summary>
		/// Returns null when no AC voltage was ever assigned, so callers need a fallback before
		/// doing arithmetic with it.
		/// </summary>
		public double? VoltageAC
		{
			get
			{
				return voltageAc;
			}
			set
			{
				voltageAc = value;
			}
		}

		public int NumberOfPhases
		{
			get
			{
				return numberOfPhases;
			}
			set
			{
				numberOfPhases = value;
			}
		}

		public bool WithTransformer
		{
			get
			{
				return withTransformer;
			}
			set
			{
				withTransformer = value;
			}
		}

		public double ChangeOfEtaDependentOnVoltage
		{
			get
			{
				return changeOfEtaDependentOnVoltage;
			}
			set
			{
				changeOfEtaDependentOnVoltage = value;
			}
		}

		public double FeedInFrom
		{
			get
			{
				return feedInFrom;
			}
			set
			{
				feedInFrom = value;
			}
		}

		public double StandbyConsumption
		{
			get
			{
				return standbyConsumption;
			}
			set
			{
				standbyConsumption = value;
			}
		}

		public double NightConsumption
		{
			get
			{
				return nightConsumption;
			}
			set
			{
				nightConsumption = value;
			}
		}

		public double MatchingEtaMPP20
		{
			get
			{
				return matchingEtaMpp20;
			}
			set
			{
				matchingEtaMpp20 = value;
			}
		}

		public double MatchingEtaMPP100
		{
			get
			{
				return matchingEtaMpp100;
			}
			set
			{
				matchingEtaMpp100 = value;
			}
		}

		public int ParallelOperating
		{
			get
			{
				return parallelOperating;
			}
			set
			{
				parallelOperating = value;
			}
		}

		public int MPPT1_NrOf
		{
			get
			{
				return mppt1NrOf;
			}
			set
			{
				mppt1NrOf = value;
			}
		}

		public double MPPT1_MaxCurrent
		{
			get
			{
				return mppt1MaxCurrent;
			}
			set
			{
				mppt1MaxCurrent = value;
			}
		}

		public double MPPT1_MaxShortCircuitCurrent
		{
			get
			{
				return mppt1MaxShortCircuitCurrent;
			}
			set
			{
				mppt1MaxShortCircuitCurrent = value;
			}
		}

		public double MPPT1_MaxPower
		{
			get
			{
				return mppt1MaxPower;
			}
			set
			{
				mppt1MaxPower = value;
			}
		}

		public double MPPT1_U_MPP_Min
		{
			get
			{
				return mppt1UMppMin;
			}
			set
			{
				mppt1UMppMin = value;
			}
		}

		public double MPPT1_U_MPP_Max
		{
			get
			{
				return mppt1UMppMax;
			}
			set
			{
				mppt1UMppMax = value;
			}
		}

		public int MPPT2_NrOf
		{
			get
			{
				return mppt2NrOf;
			}
			set
			{
				mppt2NrOf = value;
			}
		}

		public double MPPT2_MaxCurrent
		{
			get
			{
				return mppt2MaxCurrent;
			}
			set
			{
				mppt2MaxCurrent = value;
			}
		}

		public double MPPT2_MaxShortCircuitCurrent
		{
			get
			{
				return mppt2MaxShortCircuitCurrent;
			}
			set
			{
				mppt2MaxShortCircuitCurrent = value;
			}
		}

		public double MPPT2_MaxPower
		{
			get
			{
				return mppt2MaxPower;
			}
			set
			{
				mppt2MaxPower = value;
			}
		}

		public double MPPT2_U_MPP_Min
		{
			get
			{
				return mppt2UMppMin;
			}
			set
			{
				mppt2UMppMin = value;
			}
		}

		public double MPPT2_U_MPP_Max
		{
			get
			{
				return mppt2UMppMax;
			}
			set
			{
				mppt2UMppMax = value;
			}
		}

		public int MPPT3_NrOf
		{
			get
			{
				return mppt3NrOf;
			}
			set
			{
				mppt3NrOf = value;
			}
		}

		public double MPPT3_MaxCurrent
		{
			get
			{
				return mppt3MaxCurrent;
			}
			set
			{
				mppt3MaxCurrent = value;
			}
		}

		public double MPPT3_MaxShortCircuitCurrent
		{
			get
			{
				return mppt3MaxShortCircuitCurrent;
			}
			set
			{
				mppt3MaxShortCircuitCurrent = value;
			}
		}

		public double MPPT3_MaxPower
		{
			get
			{
				return mppt3MaxPower;
			}
			set
			{
				mppt3MaxPower = value;
			}
		}

		public double MPPT3_U_MPP_Min
		{
			get
			{
				return mppt3UMppMin;
			}
			set
			{
				mppt3UMppMin = value;
			}
		}

		public double MPPT3_U_MPP_Max
		{
			get
			{
				return mppt3UMppMax;
			}
			set
			{
				mppt3UMppMax = value;
			}
		}

		/// <summary>
		/// Passes Inverter as both the database entry type and the product type. Every field here
		/// starts at its default (0, false or null) until assigned.
		/// </summary>
		public ProductsPVInverter()
			: base(Enums.DbEntryType.Inverter, Enums.ProductType.Inverter)
		{
		}
	}
}
