/*
 * Exposes every context singleton through public static fields, so code outside this assembly,
 * which cannot reach the internal Instance properties, can still select a context. The static
 * constructor copies each type's Instance into its field before any field is first used. Each
 * Instance access in turn runs that type's own static initialiser, which creates its one object
 * through the private constructor. The public constructor creates an object with no instance
 * state, so all use goes through the class name.
 */
using System;

namespace BravoMex.Simulation
{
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
        /// <summary>
        /// Inside this class the field name Guid hides System.Guid, which the using directive
        /// brings in, so that type would have to be written with its namespace here.
        /// </summary>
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
        /// Instances carry no data; the fields are reached through the type name, not through an
        /// object.
        /// </summary>
        public Contexts() { }

        /// <summary>
        /// Runs once, before the first read of any of these fields, so callers never see a field
        /// still null.
        /// </summary>
        static Contexts()
        {
            Angle = AngleContext.Instance;
            Area = AreaContext.Instance;
            Capacitance = BravoMex.Simulation.Capacitance.Instance; //Diese Klasse muss '.Instance' im Namen tragen, da es ja eine Klasse gibt welche auch im aktuellen Namensbereich BravoMex.Simulation enthalten ist. Beim normalen Verwenden der Klasse sind aber alle Klassen aus allen Sub-Namespaces ohne BravoMex... bekannt.
            // Namespace-qualified names appear exactly where a field is named like its own type,
            // such as CP, DayTime or YesNo; fields named differently from their type, like Angle
            // for AngleContext, use the plain type name.
            CP = BravoMex.Simulation.CP.Instance;
            Current = CurrentContext.Instance;
            CurrentByTemperature = BravoMex.Simulation.CurrentByTemperature.Instance;
            DayTime = BravoMex.Simulation.DayTime.Instance;
            Energy = EnergyContext.Instance;
            // The field is spelled Factor0To1 while its type is Faktor0bis1, so callers look it up
            // under the English spelling.
            Factor0To1 = Faktor0bis1.Instance;
            FaktorByTemperature = BravoMex.Simulation.FaktorByTemperature.Instance;
            Flow = FlowContext.Instance;
            // FlowSI takes the SI variant, which shares FlowContext's name text and bounds but has
            // its own unit text.
            FlowSI = FlowContextSI.Instance;
            Guid = GuidContext.Instance;
            HeatCapacityAreaSpecific = HeatCapacityAreaSpecificContext.Instance;
            HeatTransferQuadraticSpecific = HeatTransferQuadraticSpecificContext.Instance;
            HeatTransferSpecific = HeatTransferSpecificContext.Instance;
            HourTime = BravoMex.Simulation.HourTime.Instance;
            IndikatorNumber = BravoMex.Simulation.IndikatorNumber.Instance;
            IndikatorString = BravoMex.Simulation.IndikatorString.Instance;
            IVCharacteristics = BravoMex.Simulation.IVCharacteristics.Instance;
            Length = BravoMex.Simulation.Length.Instance;
            MinuteTime = BravoMex.Simulation.MinuteTime.Instance;
            Notice = NoticeContext.Instance;
            NumberOf = BravoMex.Simulation.NumberOf.Instance;
            Power = PowerContext.Instance;
            Radiation = RadiationContext.Instance;
            RadiationEnergy = RadiationEnergyContext.Instance;
            Resistance = BravoMex.Simulation.Resistance.Instance;
            SOC = SOCContext.Instance;
            Temperature = TemperatureContext.Instance;
            TemperatureDifference = TemperatureDifferenceContext.Instance;
            Time = TimeContext.Instance;
            Distance = DistanceContext.Instance;
            Toleranz = ToleranzContext.Instance;
            Unspecific = UnspecificContext.Instance;
            Voltage = VoltageContext.Instance;
            VoltageByTemperature = BravoMex.Simulation.VoltageByTemperature.Instance;
            Volume = VolumeContext.Instance;
            VolumePerHour = BravoMex.Simulation.VolumePerHour.Instance;
            Windspeed = WindspeedContext.Instance;
            YesNo = BravoMex.Simulation.YesNo.Instance;
            YesNoDefaultYes = BravoMex.Simulation.YesNoDefaultYes.Instance;
        }
    }
}
