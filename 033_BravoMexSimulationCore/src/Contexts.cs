/*
 * Defines context descriptors as singletons and gathers them in Contexts as static fields, which
 * ports and state variables receive when they are created. Each descriptor class here has a
 * private constructor that fills the inherited name, unit, min, max and initial value fields. Each
 * also has a static readonly instance that is built once, on the class's first use. The static
 * constructor of Contexts reads every Instance property, so the first access to any Contexts field
 * creates all the descriptors it lists.
 */
using System;

namespace BravoMex.Simulation.Core
{
	/// <summary>
	/// One shared descriptor; the private constructor stops any other code from creating a second
	/// one.
	/// </summary>
	public class AngleContext : ContextType
	{
		private static readonly AngleContext instance = new AngleContext();

		/// <summary>
		/// Every context class in this file assigns the same text to all five fields, so they
		/// differ only by their type.
		/// </summary>
		private AngleContext()
		{
           name = "";
           unit = "";
           minValue = "";
           maxValue = "";
           initialValue = "";
		}

		/// <summary>
		/// Internal, so code outside the assembly reaches the instance only through the Contexts
		/// fields.
		/// </summary>
		internal static AngleContext Instance
		{
			get { return instance; }
		}
	}

	public class AreaContext : ContextType
	{
		/// <summary>
		/// Built by the static field initializer before Instance can return it, so Instance never
		/// yields null.
		/// </summary>
		private static readonly AreaContext instance = new AreaContext();

		private AreaContext()
		{
           name = "";
           unit = "";
           minValue = "";
           maxValue = "";
           initialValue = "";
		}

		internal static AreaContext Instance
		{
			get { return instance; }
		}
	}

	/// <summary>
	/// This name has no Context suffix, which is why the Contexts field below can share it.
	/// </summary>
	public class Capacitance : ContextType
	{
		private static readonly Capacitance instance = new Capacitance();

		private Capacitance()
		{
           name = "";
           unit = "";
           minValue = "";
           maxValue = "";
           initialValue = "";
		}

		internal static Capacitance Instance
		{
			get { return instance; }
		}
	}

	/// <summary>
	/// Registry of the shared descriptors. The fields are public and not readonly, so any code can
	/// replace one, and ports created afterwards with that field receive the replacement.
	/// </summary>
	public class Contexts
	{
		public static AngleContext Angle;
		public static AreaContext Area;
		public static Capacitance Capacitance;
		public static CP CP;
		public static CurrentContext Current;
		public static CurrentByTemperature CurrentByTemperature;
		public static DayTime DayTime;
		public static EnergyContext Energy;
		public static Faktor0bis1 Factor0To1;
		public static FaktorByTemperature FaktorByTemperature;
		public static FlowContext Flow;
		public static FlowContextSI FlowSI;
		public static GuidContext Guid;
		public static HeatCapacityAreaSpecificContext HeatCapacityAreaSpecific;
		public static HeatTransferQuadraticSpecificContext HeatTransferQuadraticSpecific;
		public static HeatTransferSpecificContext HeatTransferSpecific;
		public static HourTime HourTime;
		public static IndikatorNumber IndikatorNumber;
		public static IndikatorString IndikatorString;
		public static IVCharacteristics IVCharacteristics;
		public static Length Length;
		public static MinuteTime MinuteTime;
		public static NoticeContext Notice;
		public static NumberOf NumberOf;
		public static PowerContext Power;
		public static RadiationContext Radiation;
		public static RadiationEnergyContext RadiationEnergy;
		public static Resistance Resistance;
		public static SOCContext SOC;
		public static TemperatureContext Temperature;
		public static TemperatureDifferenceContext TemperatureDifference;
		public static TimeContext Time;
		public static DistanceContext Distance;
		public static ToleranzContext Toleranz;
		public static UnspecificContext Unspecific;
		public static VoltageContext Voltage;
		public static VoltageByTemperature VoltageByTemperature;
		public static VolumeContext Volume;
		public static VolumePerHour VolumePerHour;
		public static WindspeedContext Windspeed;
		public static YesNo YesNo;
		public static YesNoDefaultYes YesNoDefaultYes;

		/// <summary>
		/// Runs once, before the first access to any Contexts member. Each Instance read first runs
		/// that class's own static initializer, so every field is set to a non-null singleton when
		/// this finishes.
		/// </summary>
		static Contexts()
		{
			Angle = AngleContext.Instance;
			Area = AreaContext.Instance;
			// The field and the type share a name. In a static member access like this, C#
			// resolves the left side to the type, and the same holds for CP, Length, NumberOf and
			// the other same-named pairs.
			Capacitance = Capacitance.Instance;
			CP = CP.Instance;
			Current = CurrentContext.Instance;
			CurrentByTemperature = CurrentByTemperature.Instance;
			DayTime = DayTime.Instance;
			Energy = EnergyContext.Instance;
			Factor0To1 = Faktor0bis1.Instance;
			FaktorByTemperature = FaktorByTemperature.Instance;
			Flow = FlowContext.Instance;
			FlowSI = FlowContextSI.Instance;
			Guid = GuidContext.Instance;
			HeatCapacityAreaSpecific = HeatCapacityAreaSpecificContext.Instance;
			HeatTransferQuadraticSpecific = HeatTransferQuadraticSpecificContext.Instance;
			HeatTransferSpecific = HeatTransferSpecificContext.Instance;
			HourTime = HourTime.Instance;
			IndikatorNumber = IndikatorNumber.Instance;
			IndikatorString = IndikatorString.Instance;
			IVCharacteristics = IVCharacteristics.Instance;
			Length = Length.Instance;
			MinuteTime = MinuteTime.Instance;
			Notice = NoticeContext.Instance;
			NumberOf = NumberOf.Instance;
			Power = PowerContext.Instance;
			Radiation = RadiationContext.Instance;
			RadiationEnergy = RadiationEnergyContext.Instance;
			Resistance = Resistance.Instance;
			SOC = SOCContext.Instance;
			Temperature = TemperatureContext.Instance;
			TemperatureDifference = TemperatureDifferenceContext.Instance;
			Time = TimeContext.Instance;
			Distance = DistanceContext.Instance;
			Toleranz = ToleranzContext.Instance;
			Unspecific = UnspecificContext.Instance;
			Voltage = VoltageContext.Instance;
			VoltageByTemperature = VoltageByTemperature.Instance;
			Volume = VolumeContext.Instance;
			VolumePerHour = VolumePerHour.Instance;
			Windspeed = WindspeedContext.Instance;
			YesNo = YesNo.Instance;
			YesNoDefaultYes = YesNoDefaultYes.Instance;
		}
	}

	/// <summary>
	/// Same singleton pattern as the classes above; Contexts.CP refers to this instance.
	/// </summary>
	public class CP : ContextType
	{
		private static readonly CP instance = new CP();

		private CP()
		{
           name = "";
           unit = "";
           minValue = "";
           maxValue = "";
           initialValue = "";
		}

		internal static CP Instance
		{
			get { return instance; }
		}
	}

	public class CurrentByTemperature : ContextType
	{
		private static readonly CurrentByTemperature instance = new CurrentByTemperature();

		private CurrentByTemperature()
		{
           name = "";
           unit = "";
           minValue = "";
           maxValue = "";
           initialValue = "";
		}

		internal static CurrentByTemperature Instance
		{
			get { return instance; }
		}
	}

	public class CurrentContext : ContextType
	{
		private static readonly CurrentContext instance = new CurrentContext();

		private CurrentContext()
		{
           name = "";
           unit = "";
           minValue = "";
           maxValue = "";
           initialValue = "";
		}

		internal static CurrentContext Instance
		{
			get { return instance; }
		}
	}

	public class DayTime : ContextType
	{
		private static readonly DayTime instance = new DayTime();

		private DayTime()
		{
           name = "";
           unit = "";
           minValue = "";
           maxValue = "";
           initialValue = "";
		}

		internal static DayTime Instance
		{
			get { return instance; }
		}
	}

	public class DistanceContext : ContextType
	{
		private static readonly DistanceContext instance = new DistanceContext();

		private DistanceContext()
		{
           name = "";
           unit = "";
           minValue = "";
           maxValue = "";
           initialValue = "";
		}

		internal static DistanceContext Instance
		{
			get { return instance; }
		}
	}

	public class EnergyContext : ContextType
	{
		private static readonly EnergyContext instance = new EnergyContext();

		private EnergyContext()
		{
           name = "";
           unit = "";
           minValue = "";
           maxValue = "";
           initialValue = "";
		}

		internal static EnergyContext Instance
		{
			get { return instance; }
		}
	}

	public class Faktor0bis1 : ContextType
	{
		private static readonly Faktor0bis1 instance = new Faktor0bis1();

		private Faktor0bis1()
		{
           name = "";
           unit = "";
           minValue = "";
           maxValue = "";
           initialValue = "";
		}

		internal static Faktor0bis1 Instance
		{
			get { return instance; }
		}
	}
}
