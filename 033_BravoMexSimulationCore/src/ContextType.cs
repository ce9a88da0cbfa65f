/*
 * Defines a fixed set of descriptors, each a subclass of ContextType that fills the inherited
 * name, unit, minValue, maxValue and initialValue fields with string literals in its constructor.
 * Every class uses the same singleton pattern: a private constructor, a static readonly field
 * built once when the type is initialized, and an Instance property that returns that one object.
 * Callers therefore never construct these types, and every caller of a given Instance gets the
 * same reference. All values here, numeric ones included, are written as text.
 */
namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Its unit text is the same as FaktorByTemperature's, while its name differs. The class is
    /// public, but its Instance is internal, so only this assembly can obtain the object.
    /// </summary>
    public class VoltageByTemperature : ContextType
    {
        /// <summary>
        /// Built once by the static field initializer when the type is first initialized. The
        /// private constructor below keeps code outside the class from creating a second one.
        /// </summary>
        private static readonly VoltageByTemperature instance = new VoltageByTemperature();

        private VoltageByTemperature()
        {
            this.name = "Voltage";
            this.unit = "1/K";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        /// <summary>
        /// Returns the cached field, so repeated calls yield the same reference rather than a new
        /// descriptor.
        /// </summary>
        internal static VoltageByTemperature Instance => instance;
    }

    /// <summary>
    /// Sets none of the descriptor fields, so each one keeps whatever ContextType itself gives it.
    /// Along with TemperatureContext, it is one of only two classes here whose Instance is public;
    /// every other Instance is internal.
    /// </summary>
    public class UnspecificContext : ContextType
    {
        private static readonly UnspecificContext instance = new UnspecificContext();

        private UnspecificContext()
        {

        }

        /// <summary>
        /// Public, unlike most Instance properties in this namespace, so code in other assemblies
        /// can reach this descriptor.
        /// </summary>
        public static UnspecificContext Instance => instance;
    }

    public class TemperatureContext : ContextType
    {
        private static readonly TemperatureContext instance = new TemperatureContext();

        private TemperatureContext()
        {
            // TemperatureDifferenceContext uses the same name string but a different unit. Code
            // that tells the two apart by name alone would confuse them.
            this.name = "Temperatur";
            this.unit = "°C";

            this.minValue = "";
            this.maxValue = "";

            // This is one of only three descriptors with a non-empty initial value; the other two
            // are TimeContext and HourTime.
            initialValue = "10";
        }

        public static TemperatureContext Instance => instance;
    }

    public class TimeContext : ContextType
    {
        private static readonly TimeContext instance = new TimeContext();

        private TimeContext()
        {
            this.name = "Zeit";
            this.unit = "UTC";

            this.minValue = "";
            this.maxValue = "";

            // Like every other value here, the initial value is a string literal and not a number.
            // Any code that needs it numerically has to convert it.
            initialValue = "1428429";
        }

        internal static TimeContext Instance => instance;
    }

    public class HourTime : ContextType
    {
        private static readonly HourTime instance = new HourTime();

        private HourTime()
        {
            // The starting value set below is the text "12", given next to the unit string on this
            // line.
            this.name = "Uhrzeit";
            this.unit = "Stunde";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "12";
        }

        internal static HourTime Instance => instance;
    }

    public class FlowContext : ContextType
    {
        private static readonly FlowContext instance = new FlowContext();

        private FlowContext()
        {
            this.name = "Stromstärke";
            this.unit = "A";

            // Bounds are the strings "0" and "1". SOCContext and ToleranzContext use the same
            // pair.
            this.minValue = "0";
            this.maxValue = "1";

            initialValue = "";
        }

        internal static FlowContext Instance => instance;
    }

    /// <summary>
    /// Every field matches FlowContext exactly. The two descriptors can be told apart only by their
    /// type or instance, not by their strings.
    /// </summary>
    public class FlowContextSI : ContextType
    {
        private static readonly FlowContextSI instance = new FlowContextSI();

        private FlowContextSI()
        {
            this.name = "Stromstärke";
            this.unit = "A";

            this.minValue = "0";
            this.maxValue = "1";

            initialValue = "";
        }

        internal static FlowContextSI Instance => instance;
    }

    public class Resistance : ContextType
    {
        private static readonly Resistance instance = new Resistance();

        private Resistance()
        {
            // Only name and unit carry text here; bounds and initial value are all empty strings,
            // as in most classes in this namespace.
            this.name = "Widerstand";
            this.unit = "Ohm";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        internal static Resistance Instance => instance;
    }

    public class Length : ContextType
    {
        private static readonly Length instance = new Length();

        private Length()
        {
            this.name = "Länge";
            this.unit = "m";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        internal static Length Instance => instance;
    }

    /// <summary>
    /// Its name and unit strings equal those of TimeContext, so these fields alone do not identify
    /// it.
    /// </summary>
    public class IVCharacteristics : ContextType
    {
        private static readonly IVCharacteristics instance = new IVCharacteristics();

        private IVCharacteristics()
        {
            this.name = "Zeit";
            this.unit = "UTC";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        internal static IVCharacteristics Instance => instance;
    }

    public class NoticeContext : ContextType
    {
        private static readonly NoticeContext instance = new NoticeContext();

        private NoticeContext()
        {
            this.name = "Notice";
            this.unit = "null";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        internal static NoticeContext Instance => instance;
    }

    /// <summary>
    /// IndikatorNumber and IndikatorString set identical strings, so only the type distinguishes
    /// them. GuidContext shares the name but has a different unit.
    /// </summary>
    public class IndikatorNumber : ContextType
    {
        private static readonly IndikatorNumber instance = new IndikatorNumber();

        private IndikatorNumber()
        {
            this.name = "Indikator";
            this.unit = "index";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        internal static IndikatorNumber Instance => instance;
    }

    public class IndikatorString : ContextType
    {
        private static readonly IndikatorString instance = new IndikatorString();

        private IndikatorString()
        {
            this.name = "Indikator";
            this.unit = "index";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        internal static IndikatorString Instance => instance;
    }




    public class FaktorByTemperature : ContextType
    {
        private static readonly FaktorByTemperature instance = new FaktorByTemperature();

        private FaktorByTemperature()
        {
            this.name = "Faktor";
            this.unit = "1/K";

            this.minValue = "";
            this.maxValue = "";
            initialValue = "";
        }

        internal static FaktorByTemperature Instance => instance;
    }

    /// <summary>
    /// Shares the name "Indikator" with the two classes above. Its unit string is the only field
    /// that differs from theirs.
    /// </summary>
    public class GuidContext : ContextType
    {
        private static readonly GuidContext instance = new GuidContext();

        private GuidContext()
        {
            this.name = "Indikator";
            this.unit = "GUID";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        internal static GuidContext Instance => instance;
    }

    public class HeatTransferSpecificContext : ContextType
    {
        private static readonly HeatTransferSpecificContext instance = new HeatTransferSpecificContext();

        private HeatTransferSpecificContext()
        {
            // Only a lower bound of "0" is set, and the maximum stays an empty string. The two
            // heat classes that follow use the same split.
            this.name = "äU_AM_value";
            this.unit = "J/K";

            this.minValue = "0";
            this.maxValue = "";

            initialValue = "";
        }

        internal static HeatTransferSpecificContext Instance => instance;
    }

    public class HeatCapacityAreaSpecificContext : ContextType
    {
        private static readonly HeatCapacityAreaSpecificContext instance = new HeatCapacityAreaSpecificContext();

        private HeatCapacityAreaSpecificContext()
        {
            // The unit "J/K" is the same as in HeatTransferSpecificContext, although the name
            // differs.
            this.name = "Wärmekapazität";
            this.unit = "J/K";

            this.minValue = "0";

            this.maxValue = "";

            initialValue = "";
        }

        internal static HeatCapacityAreaSpecificContext Instance => instance;
    }

    public class HeatTransferQuadraticSpecificContext : ContextType
    {
        private static readonly HeatTransferQuadraticSpecificContext instance = new HeatTransferQuadraticSpecificContext();

        private HeatTransferQuadraticSpecificContext()
        {
            this.name = "äU_QM_value";
            this.unit = "W/m³K";

            this.minValue = "0";

            this.maxValue = "";

            initialValue = "";
        }

        internal static HeatTransferQuadraticSpecificContext Instance => instance;
    }

    /// <summary>
    /// RadiationContext and RadiationEnergyContext are separate singletons, differing in both name
    /// and unit strings.
    /// </summary>
    public class RadiationContext : ContextType
    {
        private static readonly RadiationContext instance = new RadiationContext();

        private RadiationContext()
        {
            this.name = "Irradiation";
            this.unit = "W/m²";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        internal static RadiationContext Instance => instance;
    }

    public class RadiationEnergyContext : ContextType
    {
        private static readonly RadiationEnergyContext instance = new RadiationEnergyContext();

        private RadiationEnergyContext()
        {
            this.name = "IrradiationEnergy";
            this.unit = "Wh/m²";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        internal static RadiationEnergyContext Instance => instance;
    }

    public class SOCContext : ContextType
    {
        private static readonly SOCContext instance = new SOCContext();

        private SOCContext()
        {
            this.name = "SOC";
            // Bounds are set to "0" and "1", the same pair as FlowContext and ToleranzContext.
            this.unit = "W/m³";

            this.minValue = "0";
            this.maxValue = "1";

            initialValue = "";
        }

        internal static SOCContext Instance => instance;
    }

    public class PowerContext : ContextType
    {
        private static readonly PowerContext instance = new PowerContext();

        private PowerContext()
        {
            // The unit is given as "kW", so values tied to this descriptor are labelled in that
            // unit, not in watts.
            this.name = "Leistung";
            this.unit = "kW";

            this.minValue = "";
            this.maxValue = "";

            initialValue = "";
        }

        internal static PowerContext Instance => instance;
    }

    public class ToleranzContext : ContextType
    {
        private static readonly ToleranzContext instance = new ToleranzContext();

        private ToleranzContext()
        {
            // The unit is an empty string here, while the bounds are still given as "0" and "1".
            this.name = "Stompf";
            this.unit = "";

            this.minValue = "0";
            this.maxValue = "1";

            initialValue = "";
        }

        internal static ToleranzContext Instance => instance;
    }

    public class MinuteTime : ContextType
    {
        private static readonly MinuteTime instance = new MinuteTime();

        private MinuteTime()
        {
            // The unit "UTC" is also used by TimeContext and IVCharacteristics, but each of the
            // three has its own name string.
            this.name = "Wetter";
            this.unit = "UTC";

            this.minValue = "";
            this.maxValue = "";
            initialValue = "";
        }

        internal static MinuteTime Instance => instance;
    }

    public class TemperatureDifferenceContext : ContextType
    {
        private static readonly TemperatureDifferenceContext instance = new TemperatureDifferenceContext();

        private TemperatureDifferenceContext()
        {
            // The name string matches TemperatureContext; only the unit text "Differenz" separates
            // them. Unlike TemperatureContext, no initial value text is set.
            this.name = "Temperatur";
            this.unit = "Differenz";

            this.minValue = "";
            this.maxValue = "";
            initialValue = "";
        }

        internal static TemperatureDifferenceContext Instance => instance;
    }

    public class NumberOf : ContextType
    {
        private static readonly NumberOf instance = new NumberOf();

        private NumberOf()
        {
            // The last descriptor in the namespace, following the same pattern of empty bounds and
            // empty initial value.
            this.name = "Anzahl";
            this.unit = "#";

            this.minValue = "";
            this.maxValue = "";
            initialValue = "";
        }

        /// <summary>
        /// Internal like most Instance properties here, so only this assembly can fetch the shared
        /// object.
        /// </summary>
        internal static NumberOf Instance => instance;
    }


}
