/*
 * Produces a space-heating energy demand for each step from the ambient temperature and the global
 * irradiance on four facades. Each step adds the ambient temperature to a rolling buffer. Heating
 * runs only when the buffer's mean is below the threshold and the time lies outside the summer
 * inactive window; otherwise demand is zero. Calculation scales a solar-reduced heating load, less
 * internal gains, by how far the ambient lies below the setpoint, which night setback can lower.
 * Day markers for night setback and internal gains are held in absolute simulation seconds and
 * move forward one day only when the clock hits them exactly, so Initialise must run first.
 */
using System.Linq;

namespace BravoMex.Simulation.Core
{
    public class ProfileGenerator : Component
    {
        #region Ports
        /// <summary>
        /// Ambient temperature in kelvin, matching setpoints written as Celsius plus 273.15. It
        /// feeds both the rolling mean and the demand formula.
        /// </summary>
        public AveragePort InTAmbient;

        /// <summary>
        /// Global irradiance on each facade. Any positive value switches Calculation from the full
        /// nominal load to the per-facade, solar-reduced load.
        /// </summary>
        public AveragePort InEGlobalNorth;

        public AveragePort InEGlobalEast;

        public AveragePort InEGlobalSouth;

        public AveragePort InEGlobalWest;

        public SumPort OutEHeat;

        private const string NameOutEHeat = nameof(OutEHeat);
        #endregion

        #region Parameters
        public Parameter<double> TRoomNominal;

        public Parameter<double> THeatingThreshold;

        public Parameter<string> TypeOfHeating;

        public Parameter<double> AreaEffective;

        public Parameter<double> GainOfHeatPerSquaremeter;

        /// <summary>
        /// The gain start and end are compared with absolute simulation time, not time of day.
        /// AdvanceGainOfHeatToNextDay shifts them forward during a run.
        /// </summary>
        public Parameter<double> SecondOfDayForGainOfHeatStart;

        public Parameter<double> SecondOfDayForGainOfHeatEnd;

        public Parameter<double> TAmbNominal;

        public Parameter<double> HeatingLoadAtNominalTemperature;

        public Parameter<double> NumberOfHoursForAverageAmbientTemperature;

        public Parameter<bool> IsNightTemperatureLowered;

        public Parameter<double> DeltaTRoomNight;

        public Parameter<double> SecondOfDayForLowerTRoomStart;

        public Parameter<double> SecondOfDayForLowerTRoomEnd;

        /// <summary>
        /// Days of the year, read in SimulateTimeStep as an inclusive range running from the start
        /// of HeatingInactiveStart to the end of HeatingInactiveEnd.
        /// </summary>
        public Parameter<double> HeatingInactiveStart;

        public Parameter<double> HeatingInactiveEnd;
        #endregion

        #region State Variables
        /// <summary>
        /// Mean ambient temperature over the buffered window. Heating runs only while this mean is
        /// below THeatingThreshold.
        /// </summary>
        public StateVariable<double> TAmbientMean;
        #endregion

        #region Constructors and Destructors
        public ProfileGenerator(string name, SimulationInfo info) : base(name, info)
        {
            // Input Ports
            InTAmbient = new AveragePort(
                this, "T_Amb", info, Contexts.Temperature, PortClassification.Input);

            InEGlobalNorth = new AveragePort(
                this, "E_Glo_N", info, Contexts.Radiation, PortClassification.Input);

            InEGlobalEast = new AveragePort(
                this, "E_Glo_E", info, Contexts.Radiation, PortClassification.Input);

            InEGlobalSouth = new AveragePort(
                this, "E_Glo_S", info, Contexts.Radiation, PortClassification.Input);

            InEGlobalWest = new AveragePort(
                this, "E_Glo_W", info, Contexts.Radiation, PortClassification.Input);

            // Output Ports
            OutEHeat = new SumPort(
                this, NameOutEHeat, info, Contexts.Energy, PortClassification.Output);

            // Parameters
            // Target temperature for heating cycle (set point)
            TRoomNominal = new Parameter<double>(
                this, "T_Setpoint", Contexts.Temperature, 20 + 273.15);

            // Minimal ambient temperature to start heating cycle
            THeatingThreshold = new Parameter<double>(
                this, "T_Control", Contexts.Temperature, 12 + 273.15);

            TypeOfHeating = new Parameter<string>(
                this, "HeatingType", Contexts.Unspecific, "Floor heating");

            // Room area that requires (effectively) heating
            AreaEffective = new Parameter<double>(
                this, "A", Contexts.Area, 100);

            // How much internal gain is there per square meter?
            GainOfHeatPerSquaremeter = new Parameter<double>(
                this, "q_Int", Contexts.Power, 5);

            // When do internal gains start?
            SecondOfDayForGainOfHeatStart = new Parameter<double>(
                this, "AccessStart", Contexts.Unspecific, 21600);

            // When do interal gains stop?
            SecondOfDayForGainOfHeatEnd = new Parameter<double>(
                this, "AccessEnd", Contexts.Unspecific, 79200);

            // TAmbNominal is the ambient temperature that corresponds to the nominal heating load
            TAmbNominal = new Parameter<double>(
                this, "T_Amb_nominal", Contexts.Temperature, -14 + 273.15);

            // HeatingLoadAtNominalTemperature is "the heating load that corresponds to the minimal outdoor temperature"
            HeatingLoadAtNominalTemperature = new Parameter<double>(
                this, "Q_Heat_Demand_at_T_Amb_nominal", Contexts.Power, 1000);

            // Number of hours to average over when calculating average ambient temperature
            NumberOfHoursForAverageAmbientTemperature = new Parameter<double>(
                this, "NumberOfHoursForAverageAmbientTemperature", Contexts.NumberOf, 6);

            // Is temperature at night lowered?
            IsNightTemperatureLowered = new Parameter<bool>(
                this, "NightAccess", Contexts.YesNoDefaultYes);

            // Delta T when is lowered (set point) temperature
            DeltaTRoomNight = new Parameter<double>(
                this, "Delta_T_Room_night", Contexts.TemperatureDifference, 4.0);

            // When does night cycle start?
            SecondOfDayForLowerTRoomStart = new Parameter<double>(
                this, "Day_start", Contexts.Unspecific, 18000);

            // When does night cycle end?
            SecondOfDayForLowerTRoomEnd = new Parameter<double>(
                this, "Day_end", Contexts.Unspecific, 79200);

            // Start and end (in days) of heating inactive period (summer)
            HeatingInactiveStart = new Parameter<double>(
                this, "heatingInactiveStart", Contexts.Unspecific, 134);
            HeatingInactiveEnd = new Parameter<double>(
                this, "heatingInactiveEnd", Contexts.Unspecific, 284);

            // State variables
            TAmbientMean = new StateVariable<double>(
                this, "TAmbientMean", info, Contexts.Temperature);
        }
        #endregion

        #region Initialisations

        // Variables not to share
        double Value;
        /// <summary>
        /// RValueDay and RValueNight start at the two night-setback seconds of day. Like
        /// SecondOfDayOfNextStart, they are shifted by 86,400 each time the clock reaches
        /// SecondOfDayOfNextStart, so all three track absolute simulation time.
        /// </summary>
        double RValueDay;
        double RValueNight;
        double SecondOfDayOfNextStart;

        /// <summary>
        /// Per-facade solar factors and load shares are fixed once in Initialise from the area and
        /// the nominal load. The load shares add up to the full nominal load (0.2 + 0.25 + 0.3 +
        /// 0.25).
        /// </summary>
        double internalGain;
        double solarGainFactorNorth;
        double solarGainFactorEast;
        double solarGainFactorSouth;
        double solarGainFactorWest;
        double heatingLoadShareNorth;
        double heatingLoadShareEast;
        double heatingLoadShareSouth;
        double heatingLoadShareWest;

        /// <summary>
        /// Holds recent ambient samples for the rolling mean.
        /// </summary>
        CircularBuffer<double> QueueForMeanTAmbRoom;

        public override void Initialise()
        {
            base.Initialise();

            RValueDay = SecondOfDayForLowerTRoomStart.Value;
            RValueNight = SecondOfDayForLowerTRoomEnd.Value;
            // The first day boundary is at 86,400 s; each night-mode advance moves it forward by
            // one day.
            SecondOfDayOfNextStart = 24 * 3600;


            internalGain = GainOfHeatPerSquaremeter.Value * AreaEffective.Value; // internal gain
            solarGainFactorNorth = 0.02 * AreaEffective.Value;
            solarGainFactorEast = 0.05 * AreaEffective.Value;
            solarGainFactorSouth = 0.1 * AreaEffective.Value;
            solarGainFactorWest = 0.07 * AreaEffective.Value;
            heatingLoadShareNorth = 0.2 * HeatingLoadAtNominalTemperature.Value;
            heatingLoadShareEast = 0.25 * HeatingLoadAtNominalTemperature.Value;
            heatingLoadShareSouth = 0.3 * HeatingLoadAtNominalTemperature.Value;
            heatingLoadShareWest = 0.25 * HeatingLoadAtNominalTemperature.Value;

            // For calculating mean ambient temperature
            QueueForMeanTAmbRoom = new CircularBuffer<double>(
                (int) (3600 * NumberOfHoursForAverageAmbientTemperature.Value / info.StepSize));
        }
        #endregion

        #region Time Step
        public override SimulationStatus SimulateTimeStep(
            ref double? requestedStepSize,
            ref double? requestedNextStepSize)
        {
            if (!InTAmbient.NewValueAvailable ||
                !InEGlobalNorth.NewValueAvailable ||
                !InEGlobalEast.NewValueAvailable ||
                !InEGlobalSouth.NewValueAvailable ||
                !InEGlobalWest.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }

            // The sample is added before averaging, so this step's ambient temperature can enter
            // the mean.
            QueueForMeanTAmbRoom.Add(InTAmbient.NewValue);
            TAmbientMean.Value = QueueForMeanTAmbRoom.Latest().Average();

            // Check if heating time; start and end are days of the year (1 = 1 January), both
            // inactive, as the thermal page writes and shows them
            if (info.SimulationTime >= (HeatingInactiveStart.Value - 1) * 86400 &&
                info.SimulationTime < HeatingInactiveEnd.Value * 86400)
            {
                Value = 0;

                // Ensure correct 'alignment' for following if/else statements.
                if (IsNightTemperatureLowered.Value &&
                    info.SimulationTime == SecondOfDayOfNextStart)
                {
                    AdvanceNightModeToNextDay();
                }

                // Turn except gain during summer night mode "off" for next day as well to ensure alignment
                if (info.SimulationTime == SecondOfDayForGainOfHeatEnd.Value)
                {
                    AdvanceGainOfHeatToNextDay();
                }
            }
            else
            {
                // Conditions for different heating mode (with and without night mode)
                if (TAmbientMean.Value < THeatingThreshold.Value)
                {
                    if (IsNightTemperatureLowered.Value)
                    {
                        // Heat up with nighttime reduction
                        // Morning
                        if (info.SimulationTime < RValueNight &&
                            info.SimulationTime < RValueDay)
                        {
                            Value = Calculation(true);
                        }
                        // Afternoon
                        else if (
                            info.SimulationTime >= RValueNight &&
                            info.SimulationTime < RValueDay)
                        {
                            Value = Calculation(false);
                        }
                        // Evening
                        else if (info.SimulationTime >= RValueDay &&
                                 info.SimulationTime < SecondOfDayOfNextStart)
                        {
                            Value = Calculation(true);
                        }
                        // Change mode, calculate next phase
                        else if (info.SimulationTime == SecondOfDayOfNextStart)
                        {
                            Value = Calculation(true);
                            AdvanceNightModeToNextDay();
                        }
                    }
                    else
                    {
                        // Heat up without nighttime reduction
                        Value = Calculation(false);
                    }
                }
                else
                {
                    // This next section should turn on the internal gain even if the room is not heated
                    if (IsNightTemperatureLowered.Value &&
                        info.SimulationTime == SecondOfDayOfNextStart)
                    {
                        AdvanceNightModeToNextDay();
                    }
                    Value = 0; // Heating not required
                    // The gain window is moved here as well, because Calculation, which normally
                    // moves it, is not called on this path.
                    if (info.SimulationTime == SecondOfDayForGainOfHeatEnd.Value)
                    {
                        AdvanceGainOfHeatToNextDay();
                    }
                }
            }

            // Calculation goes negative when the ambient temperature exceeds the target or gains
            // exceed the load. Negative demand is clamped to zero.
            if (Value < 0)
            {
                Value = 0;
            }

            OutEHeat.NewValue = Value;
            return SimulationStatus.Success;
        }

        /// <summary>
        /// Returns heat energy for one step. The load, reduced by solar and internal gains, is
        /// scaled linearly so it equals that load when the ambient is at TAmbNominal and the target
        /// is nominal, then multiplied by the step size.
        /// </summary>
        private double Calculation(bool isNightMode = false)
        {
            // Night mode lowers the target by DeltaTRoomNight; e.g. 20 °C − 4 K = 16 °C.
            double targetTemperature = (isNightMode)
                ? TRoomNominal.Value - DeltaTRoomNight.Value
                : TRoomNominal.Value;

            double gain = 0;
            // Internal gain applies in the half-open window [start, end) in absolute seconds, so
            // at exactly the end second it is already off.
            if (info.SimulationTime >= SecondOfDayForGainOfHeatStart.Value &&
                info.SimulationTime < SecondOfDayForGainOfHeatEnd.Value)
            {
                gain = internalGain;
            }

            // Moving the gain window on its end second keeps it aligned while heating runs. The
            // non-heating paths in SimulateTimeStep do the same.
            if (info.SimulationTime == SecondOfDayForGainOfHeatEnd.Value)
            {
                AdvanceGainOfHeatToNextDay();
            }

            // Calculate heat demand on a surface area basis, is limited by the upper and lower limit
            double HeizLeistung;
            double radiationNorth = InEGlobalNorth.NewValue;
            double radiationEast = InEGlobalEast.NewValue;
            double radiationSouth = InEGlobalSouth.NewValue;
            double radiationWest = InEGlobalWest.NewValue;
            // With no positive irradiance, e.g. at night, the full nominal load is used. Because
            // the shares sum to that load, this equals the per-facade sum with zero solar gain.
            if (radiationNorth > 0 || radiationEast > 0 || radiationSouth > 0 || radiationWest > 0)
            {
                double heizlast = 0;
                // Each facade contributes its load share minus its solar gain, floored at zero.
                // E.g. area 100 and load 1000 give a south factor of 10 and a share of 300, so an
                // irradiance of 20 leaves 100, while 40 (gain 400) contributes nothing. North is
                // evaluated first, so assigning zero there is the same as adding zero.
                if (radiationNorth * solarGainFactorNorth > heatingLoadShareNorth)
                {
                    heizlast = 0;
                }
                else
                {
                    heizlast += heatingLoadShareNorth - radiationNorth * solarGainFactorNorth;
                }

                if (radiationEast * solarGainFactorEast > heatingLoadShareEast)
                {
                    heizlast += 0;
                }
                else
                {
                    heizlast += heatingLoadShareEast - radiationEast * solarGainFactorEast;
                }

                if (radiationSouth * solarGainFactorSouth > heatingLoadShareSouth)
                {
                    heizlast += 0;
                }
                else
                {
                    heizlast += heatingLoadShareSouth - radiationSouth * solarGainFactorSouth;
                }

                if (radiationWest * solarGainFactorWest > heatingLoadShareWest)
                {
                    heizlast += 0;
                }
                else
                {
                    heizlast += heatingLoadShareWest - radiationWest * solarGainFactorWest;
                }

                HeizLeistung = heizlast;
            }
            else
            {
                HeizLeistung = HeatingLoadAtNominalTemperature.Value;
            }

            // Example with defaults at 0 °C ambient, no irradiance, nominal target, no internal
            // gain and a 900 s step: 1000 × (293.15 − 273.15) / (293.15 − 259.15) × 900 ≈ 529,412.
            // With the 500 internal gain this halves to about 264,706. TRoomNominal must differ
            // from TAmbNominal, or the formula divides by zero.
            double ausgabe = (HeizLeistung - gain) * (targetTemperature - InTAmbient.NewValue)
                / (TRoomNominal.Value - TAmbNominal.Value) * info.StepSize;

            // Multiply with last parameter to yield energy
            return ausgabe;
        }

        /// <summary>
        /// Shifts all three night-setback markers forward by one day of 86,400 s.
        /// </summary>
        private void AdvanceNightModeToNextDay()
        {
            RValueDay += 86400;
            RValueNight += 86400;
            SecondOfDayOfNextStart += 86400;
        }

        /// <summary>
        /// Writes back into the parameter values, so SecondOfDayForGainOfHeatStart and
        /// SecondOfDayForGainOfHeatEnd hold absolute times that grow by 86,400 with each call.
        /// </summary>
        private void AdvanceGainOfHeatToNextDay()
        {
            SecondOfDayForGainOfHeatStart.Value += 86400;
            SecondOfDayForGainOfHeatEnd.Value += 86400;
        }
        #endregion
    }
}
