namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Context type to describe the stored value
    /// </summary>
    public class VoltageContext : ContextType
    {
        /// <summary>
        /// The constructor is private, so this is the only VoltageContext. Ports compare context
        /// types with != when they connect, so every port must get this same instance.
        /// </summary>
        private static readonly VoltageContext instance = new VoltageContext();

        private VoltageContext()
        {
            this.name = "Voltage";
            this.unit = "V";
            this.minValue = "";
            this.maxValue = "";
            // Parameter and port code parse initialValue with the invariant culture. Numbers must
            // use '.' as the decimal separator, and an empty string means default(T).
            this.initialValue = "0";
        }

        /// <summary>
        /// gets the instance of this context type
        /// </summary>
        internal static VoltageContext Instance
        {
            get { return instance; }
        }
    }

    /// <summary>
    /// Context type to describe the stored value
    /// </summary>
    public class VolumeContext : ContextType
    {
        private static readonly VolumeContext instance = new VolumeContext();

        private VolumeContext()
        {
            this.name = "Volume";
            this.unit = "m³";
            // An initial value of "100" sits above the minimum of "0" set here.
            this.minValue = "0";
            this.maxValue = "";
            this.initialValue = "100";
        }

        /// <summary>
        /// gets the instance of this context type
        /// </summary>
        internal static VolumeContext Instance
        {
            get { return instance; }
        }
    }

    /// <summary>
    /// Context type to describe the stored value
    /// </summary>
    public class VolumePerHour : ContextType
    {
        private static readonly VolumePerHour instance = new VolumePerHour();

        private VolumePerHour()
        {
            this.name = "Volume/hour";
            this.unit = "m³";
            this.minValue = "";
            this.maxValue = "";
            this.initialValue = "740";
        }

        /// <summary>
        /// gets the instance of this context type
        /// </summary>
        internal static VolumePerHour Instance
        {
            get { return instance; }
        }
    }

    /// <summary>
    /// Context type to describe the stored value
    /// </summary>
    public class WindspeedContext : ContextType
    {
        private static readonly WindspeedContext instance = new WindspeedContext();

        private WindspeedContext()
        {
            this.name = "Windspeed";
            this.unit = "m/s";
            this.minValue = "0";
            this.maxValue = "";
            // "6.0" is read as 6.0 on every machine because parsing uses the invariant culture,
            // not the local one.
            this.initialValue = "6.0";
        }

        /// <summary>
        /// gets the instance of this context type
        /// </summary>
        internal static WindspeedContext Instance
        {
            get { return instance; }
        }
    }

    /// <summary>
    /// Context type to describe the stored value
    /// </summary>
    public class YesNo : ContextType
    {
        private static readonly YesNo instance = new YesNo();

        private YesNo()
        {
            this.name = "YesNo";
            this.unit = "";
            this.minValue = "";
            this.maxValue = "";
            // This must stay text that Convert.ChangeType can turn into a bool. ParameterArray
            // also splits it on ';', so it must not contain one.
            this.initialValue = "false";
        }

        /// <summary>
        /// gets the instance of this context type
        /// </summary>
        internal static YesNo Instance
        {
            get { return instance; }
        }
    }

    /// <summary>
    /// Context type to describe the stored value
    /// </summary>
    public class YesNoDefaultYes : ContextType
    {
        private static readonly YesNoDefaultYes instance = new YesNoDefaultYes();

        private YesNoDefaultYes()
        {
            this.name = "YesNoDefaultYes";
            this.unit = "";
            this.minValue = "";
            this.maxValue = "";
            // This works like YesNo except that the default is "true".
            this.initialValue = "true";
        }

        /// <summary>
        /// gets the instance of this context type
        /// </summary>
        internal static YesNoDefaultYes Instance
        {
            get { return instance; }
        }
    }
}
