/*
 * Holds the input settings for a thermal simulation as one mutable object: the system type,
 * storage tank, boiler, heating-load profile, warm-water demand and heat pump. The internal
 * constructor gives every field a default, so a new instance can be used at once; code in the same
 * assembly creates it, and callers then overwrite single properties. Each property is a plain
 * get/set over its private field with no checks. Ranges and the consistency of related values,
 * such as start and end times or the switch-off phase count, are left to the code that reads them.
 * Time-of-day values are integer seconds built from 60 * 60 factors, energies are in joules, and
 * heating-profile temperatures are in kelvin.
 */
namespace BravoMex.PV.Models
{
    public class ThermalModelData
    {

        //Systemtyp
        private ThermalSystemType systemType;
        private double storageTankDiameter;
        private double storageTankHeight;
        private double storageTankIsolationThickness;
        private double storageTankMeanTemperatureInHeatedSideRooms;
        private double storageTankMaxTemperatureForHeatingRod;
        private double storageTankMaxTemperatureForBoiler;
        private bool storageTankHasHeatingConnected;
        private bool storageTankHasDrinkingWaterConnected;
        private bool storageTankHasHeatingRodSteplessPowerOutput;
        /// <summary>
        /// Arrays are reference types, so the property hands out this same array; a caller that
        /// changes an element changes the value seen by every other reader.
        /// </summary>
        private double[] storageTankHeatingRodPowerSteps;
        private bool storageTankIsLegionellaControlActive;
        private double storageTankLegionellaTargetTemperature;
        /// <summary>
        /// Start time and interval are int second counts; even the one-week default, 604800, is far
        /// below int.MaxValue.
        /// </summary>
        private int storageTankLegionellaControlStartTime;
        private int storageTankLegionellaControlInterval;
        private BoilerFuelType boilerFuelType;
        private bool boilerHasLimitedHeatingPower;
        private double boilerMaximumHeatingPower;
        private bool heatingUserInputHeatload;
        private double heatingProfileTRoomNominal;
        private double heatingProfileDeltaTRoomNight;
        private bool heatingProfileIsNightTemperatureLowered;
        private int heatingProfileLoweredNightStart;
        private int heatingProfileLoweredNightEnd;
        private double heatingProfileTHeatingThreshold;
        private string heatingProfileTypeOfHeating;
        private double heatingProfileAreaEffective;
        private double heatingProfileTAmbNominal;
        private double heatingProfileHeatingLoadAtNominalTemperature;
        private double heatingProfileEHeatingTargetYear;
        private double heatingProfileEWarmWaterYear;
        private double heatingInactiveStart;
        private double heatingInactiveEnd;
        private double warmWaterProfileYearlyEnergyDemand;
        private WarmwaterProfile warmwaterProfile;
        private double heatPumpNominalPower;
        /// <summary>
        /// A bare int rather than an enum; the default is 1, and nothing here limits which values
        /// can be stored.
        /// </summary>
        private int heatPumpType;
        private double heatPumpNominalCOP;
        private double heatPumpCOP_Am7_W35;
        private double heatPumpCOP_A10_W35;
        private double heatPumpCOP_A7_W35;
        private HeatPumpOperationMode heatPumpOperationMode;
        private bool heatPumpHasSwitchOff;
        private int heatPumpNumberOfSwitchOffPhases;
        private int heatPumpSwitchOff1Start;
        private int heatPumpSwitchOff1End;
        private int heatPumpSwitchOff2Start;
        private int heatPumpSwitchOff2End;
        private int heatPumpSwitchOff3Start;
        private int heatPumpSwitchOff3End;

        /// <summary>
        /// Internal, so only code in the same assembly can construct it. Every assignment below
        /// goes through a setter that just stores the value, so the order of the assignments does
        /// not matter. After construction the power-step array and the WarmwaterProfile are
        /// non-null.
        /// </summary>
        internal ThermalModelData()
        {
            // The system-type enum value is used as written; each instance starts with this type
            // until a caller replaces it.
            this.SystemType = ThermalSystemType.HeizstabWarmwasserHeizung;
            
            // Storage tank
            StorageTankDiameter = 0.437;
            StorageTankHeight = 1.9;
            StorageTankIsolationThickness = 0.1;
            // The tank temperatures 15, 70 and 60 have no 273.15 added, while the heating-profile
            // temperatures below are built as 273.15 + value. Keep each group on its existing
            // scale when changing defaults.
            StorageTankMeanTemperatureInHeatedSideRooms = 15;
            StorageTankMaxTemperatureForHeatingRod = 70;
            StorageTankMaxTemperatureForBoiler = 60;
            StorageTankHasHeatingConnected = true;
            StorageTankHasDrinkingWaterConnected = true;
            // Stepless output is on, yet the step array still gets one entry, 2000. The flag and
            // the array are stored separately, and neither is checked against the other.
            StorageTankHasHeatingRodSteplessPowerOutput = true;
            StorageTankHeatingRodPowerSteps = new double[] { 2000 };
            StorageTankIsLegionellaControlActive = true;
            StorageTankLegionellaTargetTemperature = 70;
            // 14 * 60 * 60 = 50400 seconds, that is 14 hours.
            StorageTankLegionellaControlStartTime = 14 * 60 * 60;
            // 24 * 60 * 60 * 7 = 604800 seconds, one week.
            StorageTankLegionellaControlInterval = 24 * 60 * 60 * 7;

            // Boiler
            this.BoilerFuelType = BoilerFuelType.Gas;
            BoilerHasLimitedHeatingPower = false;
            // The maximum power is 0 while the limit flag is false. The two are stored separately,
            // so turning the flag on without setting a power leaves a limit of 0.
            BoilerMaximumHeatingPower = 0;

            // Heating profile
            HeatingUserInputHeatload = true;
            // 273.15 + 20 = 293.15 K.
            HeatingProfileTRoomNominal = 273.15 + 20;
            // 273.15 + 12 = 285.15 K, below the 293.15 K nominal room temperature.
            HeatingProfileTHeatingThreshold = 273.15 + 12;
            // The text comes from RuntimeSupport.ModelsHiddenStrings.Get, not from a literal. Its
            // key is the XOR of two int constants, computed as one int at the call.
            HeatingProfileTypeOfHeating = RuntimeSupport.ModelsHiddenStrings.Get(603990049 ^ 603989143);
            HeatingProfileAreaEffective = 125;
            // Written directly in kelvin: 259.15 = 273.15 − 14.
            HeatingProfileTAmbNominal = 259.15;
            // The 5300 load belongs to the 259.15 K nominal ambient temperature set just above.
            // Changing one without the other changes the pair the heating profile is based on.
            HeatingProfileHeatingLoadAtNominalTemperature = 5300;
            // Energies here are in joules: 18 MWh * 3.6e9 J per MWh = 64.8e9 J.
            HeatingProfileEHeatingTargetYear = 18 * 3.6e9; // Wärmebedarf 18 MWh/Jahr
            HeatingProfileEWarmWaterYear = 0; // Bereits im Wärmebedarf berücksichtigt.
            HeatingProfileIsNightTemperatureLowered = true;
            // A difference of 4, which is the same in kelvin and degrees Celsius, so no 273.15
            // offset is needed here.
            HeatingProfileDeltaTRoomNight = 4;
            // 22 * 3600 = 79200 and 6 * 3600 = 21600. The start is later than the end, so the
            // lowered-night window runs across midnight, and whatever reads these values must
            // handle that wrap.
            HeatingProfileLoweredNightStart = 22 * 60 * 60;
            HeatingProfileLoweredNightEnd = 6 * 60 * 60;
            // Stored as doubles with no 60 * 60 factor, unlike the clock times above. Here start
            // 100 is below end 283.
            HeatingInactiveStart = 100;
            HeatingInactiveEnd = 283;

            // WW-Bedarf
            WarmWaterProfileYearlyEnergyDemand = 7.2e9; // Jährlicher Warmwasserbedarf
            // The yearly warm-water demand set just above, 7.2e9 J, equals 2 MWh at 3.6e9 J per
            // MWh. Each ThermalModelData gets its own new WarmwaterProfile instance.
            this.WarmwaterProfile = new WarmwaterProfile();

            // Wärmepumpe
            HeatPumpNominalPower = 10000;
            HeatPumpType = 1;
            HeatPumpNominalCOP = 3.1;
            // The three COP defaults run 2.31, 3.98 and 4.28 across the Am7, A7 and A10 fields.
            // The nominal COP of 3.1 is a separate value and is not derived from them.
            HeatPumpCOP_Am7_W35 = 2.31;
            HeatPumpCOP_A10_W35 = 4.28;
            HeatPumpCOP_A7_W35 = 3.98;
            this.HeatPumpOperationMode = HeatPumpOperationMode.Standard;
            // Switch-off is off by default, with a phase count of 1, while three windows are
            // filled in below. The count is not tied to how many windows hold values.
            HeatPumpHasSwitchOff = false;
            HeatPumpNumberOfSwitchOffPhases = 1;
            // The windows in seconds are 25200–28800, 43200–46800 and 61200–64800, which are 7–8,
            // 12–13 and 17–18 hours. In each one the start is before the end.
            HeatPumpSwitchOff1Start = 7 * 60 * 60;
            HeatPumpSwitchOff1End = 8 * 60 * 60;
            HeatPumpSwitchOff2Start = 12 * 60 * 60;
            HeatPumpSwitchOff2End = 13 * 60 * 60;
            HeatPumpSwitchOff3Start = 17 * 60 * 60;
            HeatPumpSwitchOff3End = 18 * 60 * 60;
        }



        /// <summary>
        /// Every property from here on only reads or writes its backing field. Setting one never
        /// updates a related value; for example, changing the system type leaves all the other
        /// settings as they were.
        /// </summary>
        public ThermalSystemType SystemType
        {
            get
            {
                return systemType;
            }
            set
            {
                systemType = value;
            }
        }

        public double StorageTankDiameter
        {
            get
            {
                return storageTankDiameter;
            }
            set
            {
                storageTankDiameter = value;
            }
        }

        public double StorageTankHeight
        {
            get
            {
                return storageTankHeight;
            }
            set
            {
                storageTankHeight = value;
            }
        }

        public double StorageTankIsolationThickness
        {
            get
            {
                return storageTankIsolationThickness;
            }
            set
            {
                storageTankIsolationThickness = value;
            }
        }

        public double StorageTankMeanTemperatureInHeatedSideRooms
        {
            get
            {
                return storageTankMeanTemperatureInHeatedSideRooms;
            }
            set
            {
                storageTankMeanTemperatureInHeatedSideRooms = value;
            }
        }



        public double StorageTankMaxTemperatureForHeatingRod
        {
            get
            {
                return storageTankMaxTemperatureForHeatingRod;
            }
            set
            {
                storageTankMaxTemperatureForHeatingRod = value;
            }
        }



        public double StorageTankMaxTemperatureForBoiler
        {
            get
            {
                return storageTankMaxTemperatureForBoiler;
            }
            set
            {
                storageTankMaxTemperatureForBoiler = value;
            }
        }



        public bool StorageTankHasHeatingConnected
        {
            get
            {
                return storageTankHasHeatingConnected;
            }
            set
            {
                storageTankHasHeatingConnected = value;
            }
        }

        public bool StorageTankHasDrinkingWaterConnected
        {
            get
            {
                return storageTankHasDrinkingWaterConnected;
            }
            set
            {
                storageTankHasDrinkingWaterConnected = value;
            }
        }

        public bool StorageTankHasHeatingRodSteplessPowerOutput
        {
            get
            {
                return storageTankHasHeatingRodSteplessPowerOutput;
            }
            set
            {
                storageTankHasHeatingRodSteplessPowerOutput = value;
            }
        }



        /// <summary>
        /// The setter stores the caller's array reference, including null or an empty array. Later
        /// changes the caller makes to that array show up through this property.
        /// </summary>
        public double[] StorageTankHeatingRodPowerSteps
        {
            get
            {
                return storageTankHeatingRodPowerSteps;
            }
            set
            {
                storageTankHeatingRodPowerSteps = value;
            }
        }



        public bool StorageTankIsLegionellaControlActive
        {
            get
            {
                return storageTankIsLegionellaControlActive;
            }
            set
            {
                storageTankIsLegionellaControlActive = value;
            }
        }



        public double StorageTankLegionellaTargetTemperature
        {
            get
            {
                return storageTankLegionellaTargetTemperature;
            }
            set
            {
                storageTankLegionellaTargetTemperature = value;
            }
        }



        /// <summary>
        /// Seconds, as set in the constructor, for example 50400 for 14 hours. Values outside one
        /// day are not rejected.
        /// </summary>
        public int StorageTankLegionellaControlStartTime
        {
            get
            {
                return storageTankLegionellaControlStartTime;
            }
            set
            {
                storageTankLegionellaControlStartTime = value;
            }
        }



        /// <summary>
        /// The default interval of 604800 seconds is one week. A zero or negative value is stored
        /// as given.
        /// </summary>
        public int StorageTankLegionellaControlInterval
        {
            get
            {
                return storageTankLegionellaControlInterval;
            }
            set
            {
                storageTankLegionellaControlInterval = value;
            }
        }



        public BoilerFuelType BoilerFuelType
        {
            get
            {
                return boilerFuelType;
            }
            set
            {
                boilerFuelType = value;
            }
        }



        public bool BoilerHasLimitedHeatingPower
        {
            get
            {
                return boilerHasLimitedHeatingPower;
            }
            set
            {
                boilerHasLimitedHeatingPower = value;
            }
        }



        /// <summary>
        /// Only meaningful next to BoilerHasLimitedHeatingPower. The setter does not switch that
        /// flag on.
        /// </summary>
        public double BoilerMaximumHeatingPower
        {
            get
            {
                return boilerMaximumHeatingPower;
            }
            set
            {
                boilerMaximumHeatingPower = value;
            }
        }

        /// <summary>
        /// A flag stored independently of the nominal heat load and of the yearly heating energy,
        /// both of which keep their values whatever it is set to.
        /// </summary>
        public bool HeatingUserInputHeatload
        {
            get
            {
                return heatingUserInputHeatload;
            }
            set
            {
                heatingUserInputHeatload = value;
            }
        }



        public double HeatingProfileTRoomNominal
        {
            get
            {
                return heatingProfileTRoomNominal;
            }
            set
            {
                heatingProfileTRoomNominal = value;
            }
        }



        public double HeatingProfileDeltaTRoomNight
        {
            get
            {
                return heatingProfileDeltaTRoomNight;
            }
            set
            {
                heatingProfileDeltaTRoomNight = value;
            }
        }

        public bool HeatingProfileIsNightTemperatureLowered
        {
            get
            {
                return heatingProfileIsNightTemperatureLowered;
            }
            set
            {
                heatingProfileIsNightTemperatureLowered = value;
            }
        }



        /// <summary>
        /// Seconds; the default of 79200 is later than the default end of 21600, so start &gt; end
        /// marks a window across midnight.
        /// </summary>
        public int HeatingProfileLoweredNightStart
        {
            get
            {
                return heatingProfileLoweredNightStart;
            }
            set
            {
                heatingProfileLoweredNightStart = value;
            }
        }



        public int HeatingProfileLoweredNightEnd
        {
            get
            {
                return heatingProfileLoweredNightEnd;
            }
            set
            {
                heatingProfileLoweredNightEnd = value;
            }
        }

        public double HeatingProfileTHeatingThreshold
        {
            get
            {
                return heatingProfileTHeatingThreshold;
            }
            set
            {
                heatingProfileTHeatingThreshold = value;
            }
        }



        /// <summary>
        /// Accepts any string, including null.
        /// </summary>
        public string HeatingProfileTypeOfHeating
        {
            get
            {
                return heatingProfileTypeOfHeating;
            }
            set
            {
                heatingProfileTypeOfHeating = value;
            }
        }



        public double HeatingProfileAreaEffective
        {
            get
            {
                return heatingProfileAreaEffective;
            }
            set
            {
                heatingProfileAreaEffective = value;
            }
        }



        public double HeatingProfileTAmbNominal
        {
            get
            {
                return heatingProfileTAmbNominal;
            }
            set
            {
                heatingProfileTAmbNominal = value;
            }
        }



        public double HeatingProfileHeatingLoadAtNominalTemperature
        {
            get
            {
                return heatingProfileHeatingLoadAtNominalTemperature;
            }
            set
            {
                heatingProfileHeatingLoadAtNominalTemperature = value;
            }
        }



        /// <summary>
        /// Joules; the default 18 * 3.6e9 = 64.8e9 J is independent of
        /// WarmWaterProfileYearlyEnergyDemand, which is set separately.
        /// </summary>
        public double HeatingProfileEHeatingTargetYear
        {
            get
            {
                return heatingProfileEHeatingTargetYear;
            }
            set
            {
                heatingProfileEHeatingTargetYear = value;
            }
        }



        public double HeatingProfileEWarmWaterYear
        {
            get
            {
                return heatingProfileEWarmWaterYear;
            }
            set
            {
                heatingProfileEWarmWaterYear = value;
            }
        }



        /// <summary>
        /// A double with no unit conversion applied. Start and end are not checked against each
        /// other.
        /// </summary>
        public double HeatingInactiveStart
        {
            get
            {
                return heatingInactiveStart;
            }
            set
            {
                heatingInactiveStart = value;
            }
        }



        public double HeatingInactiveEnd
        {
            get
            {
                return heatingInactiveEnd;
            }
            set
            {
                heatingInactiveEnd = value;
            }
        }



        public double WarmWaterProfileYearlyEnergyDemand
        {
            get
            {
                return warmWaterProfileYearlyEnergyDemand;
            }
            set
            {
                warmWaterProfileYearlyEnergyDemand = value;
            }
        }



        /// <summary>
        /// The setter accepts null and replaces the instance created by the constructor without
        /// copying it.
        /// </summary>
        public WarmwaterProfile WarmwaterProfile
        {
            get
            {
                return warmwaterProfile;
            }
            set
            {
                warmwaterProfile = value;
            }
        }



        public double HeatPumpNominalPower
        {
            get
            {
                return heatPumpNominalPower;
            }
            set
            {
                heatPumpNominalPower = value;
            }
        }



        /// <summary>
        /// Holds whatever int is assigned; 1 is the only value set in this file.
        /// </summary>
        public int HeatPumpType
        {
            get
            {
                return heatPumpType;
            }
            set
            {
                heatPumpType = value;
            }
        }



        public double HeatPumpNominalCOP
        {
            get
            {
                return heatPumpNominalCOP;
            }
            set
            {
                heatPumpNominalCOP = value;
            }
        }



        public double HeatPumpCOP_Am7_W35
        {
            get
            {
                return heatPumpCOP_Am7_W35;
            }
            set
            {
                heatPumpCOP_Am7_W35 = value;
            }
        }



        public double HeatPumpCOP_A10_W35
        {
            get
            {
                return heatPumpCOP_A10_W35;
            }
            set
            {
                heatPumpCOP_A10_W35 = value;
            }
        }



        public double HeatPumpCOP_A7_W35
        {
            get
            {
                return heatPumpCOP_A7_W35;
            }
            set
            {
                heatPumpCOP_A7_W35 = value;
            }
        }



        public HeatPumpOperationMode HeatPumpOperationMode
        {
            get
            {
                return heatPumpOperationMode;
            }
            set
            {
                heatPumpOperationMode = value;
            }
        }



        public bool HeatPumpHasSwitchOff
        {
            get
            {
                return heatPumpHasSwitchOff;
            }
            set
            {
                heatPumpHasSwitchOff = value;
            }
        }



        /// <summary>
        /// Not limited to the three start/end pairs below; a value above 3 or below 1 is stored as
        /// given.
        /// </summary>
        public int HeatPumpNumberOfSwitchOffPhases
        {
            get
            {
                return heatPumpNumberOfSwitchOffPhases;
            }
            set
            {
                heatPumpNumberOfSwitchOffPhases = value;
            }
        }



        /// <summary>
        /// Seconds; the default is 7 * 3600 = 25200. It is paired with HeatPumpSwitchOff1End, and
        /// the two are not checked against each other.
        /// </summary>
        public int HeatPumpSwitchOff1Start
        {
            get
            {
                return heatPumpSwitchOff1Start;
            }
            set
            {
                heatPumpSwitchOff1Start = value;
            }
        }



        public int HeatPumpSwitchOff1End
        {
            get
            {
                return heatPumpSwitchOff1End;
            }
            set
            {
                heatPumpSwitchOff1End = value;
            }
        }



        /// <summary>
        /// Second window, default 43200–46800 seconds. It is stored even when the phase count is 1.
        /// </summary>
        public int HeatPumpSwitchOff2Start
        {
            get
            {
                return heatPumpSwitchOff2Start;
            }
            set
            {
                heatPumpSwitchOff2Start = value;
            }
        }



        public int HeatPumpSwitchOff2End
        {
            get
            {
                return heatPumpSwitchOff2End;
            }
            set
            {
                heatPumpSwitchOff2End = value;
            }
        }



        public int HeatPumpSwitchOff3Start
        {
            get
            {
                return heatPumpSwitchOff3Start;
            }
            set
            {
                heatPumpSwitchOff3Start = value;
            }
        }



        /// <summary>
        /// Last of the three windows; its default of 64800 seconds, 18 hours, is the latest
        /// switch-off time set in the constructor.
        /// </summary>
        public int HeatPumpSwitchOff3End
        {
            get
            {
                return heatPumpSwitchOff3End;
            }
            set
            {
                heatPumpSwitchOff3End = value;
            }
        }

    }
}
