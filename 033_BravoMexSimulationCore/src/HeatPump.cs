/*
 * Turns a storage tank's heat demand into heat and electricity output for one simulation step of
 * an air-source heat pump. Each step waits until the ambient temperature and demand inputs both
 * have new values. The pump switches off when the ambient temperature lies outside the allowed
 * source range, when the time of day falls in an active blocking period, or when demand is not
 * positive. Otherwise a COP is found from the drain-minus-ambient temperature difference, the
 * demand is delivered up to the rated thermal power, and that power divided by the COP gives the
 * electricity. Initialise must run before the first step because it builds the COP table and the
 * Carnot scaling factor.
 */
using System.Linq;

using PVModelling.DiffuseModel;

namespace BravoMex.Simulation.Core
{
    public class HeatPump : Component
    {
        #region Ports
        public Port<double> InTAmbient;

        /// <summary>
        /// Heat energy requested by the storage tank for the current step. Zero or negative values
        /// switch the pump off; positive values are divided by the step size to get a demand power.
        /// </summary>
        public Port<double> InEHeatDemandStorageTank;

        public SumPort OutEHeat;

        public SumPort OutEElec;

        /// <summary>
        /// Port names come from the field names, so renaming OutEHeat or OutEElec changes the names
        /// passed to SumPort.
        /// </summary>
        private const string NameOutEHeat = nameof(OutEHeat);
        private const string NameOutEElec = nameof(OutEElec);

        /// <summary>
        /// Reports the COP used this step. While the pump is off it reports CopA2W35 rather than
        /// zero.
        /// </summary>
        public Port<double> OutCop;
        #endregion

        #region Parameters
        public Parameter<double> RatedThermalPower;

        public Parameter<double> TemperatureSourceMin;

        public Parameter<double> TemperatureSourceMax;

        /// <summary>
        /// These four rated COP points fill the interpolation table built in Initialise at fixed
        /// difference keys 25, 28, 33 and 42 K. Those keys match A10, A7, A2 and A-7 only for a 35
        /// °C drain.
        /// </summary>
        public Parameter<double> CopA10W35;

        public Parameter<double> CopA7W35;

        public Parameter<double> CopA2W35;

        public Parameter<double> CopA_7W35;

        public Parameter<bool> IsHeatPumpModePvOptimised;

        /// <summary>
        /// The rated source and drain temperatures fix the point where the Carnot-based fallback
        /// COP equals CopA2W35. The drain value is also the water temperature used for every COP
        /// lookup.
        /// </summary>
        public Parameter<double> TemperatureSourceAtRatedPower;

        public Parameter<double> TemperatureDrainAtRatedPower;
        #endregion

        #region Parameters Blocking heat pump
        /// <summary>
        /// Blocking periods are seconds of the day, compared with simulation time modulo one day as
        /// half-open intervals [start, end). NumberOfBlockingPeriods decides how many of the three
        /// pairs are checked, and a pair whose start is not below its end never matches.
        /// </summary>
        public Parameter<bool> HasBlockingPeriod;

        public Parameter<int> NumberOfBlockingPeriods;

        public Parameter<double> BlockingPeriod1Start;

        public Parameter<double> BlockingPeriod1End;

        public Parameter<double> BlockingPeriod2Start;

        public Parameter<double> BlockingPeriod2End;

        public Parameter<double> BlockingPeriod3Start;

        public Parameter<double> BlockingPeriod3End;
        #endregion

        #region State Variables
        /// <summary>
        /// Last COP computed while the pump was running. It keeps its previous value during steps
        /// where the pump is off.
        /// </summary>
        public StateVariable<double> Cop;

        public StateVariable<int> counterTAmbientAboveSourceMax;

        public StateVariable<int> counterWithinBoundaries;

        public StateVariable<int> counterOutOfLowerBoundary;

        public StateVariable<int> counterOutOfUpperBoundary;
        #endregion

        #region Constructors and Destructors
        public HeatPump(string name, SimulationInfo info) : base(name, info)
        {
            // Ports
            InTAmbient = new Port<double>(
                this, "T_Amb", info, Contexts.Temperature, PortClassification.Input);

            InEHeatDemandStorageTank = new Port<double>(
                this, "Q_Heat_Demand_Store", info, Contexts.Energy, PortClassification.Input);

            OutEHeat = new SumPort(
                this, NameOutEHeat, info, Contexts.Energy, PortClassification.Output);

            OutEElec = new SumPort(
                this, NameOutEElec, info, Contexts.Energy, PortClassification.Output);

            OutCop = new Port<double>(
                this, "Cop", info, Contexts.Unspecific, PortClassification.Output);

            // Parameters
            RatedThermalPower = new Parameter<double>(
                this, "Q_Rated", Contexts.Power, 9000);

            TemperatureSourceMin = new Parameter<double>(
                this, "T_Amb_min", Contexts.Temperature, -20 + Constants.OriginCelsius);

            TemperatureSourceMax = new Parameter<double>(
                this, "T_Amb_max", Contexts.Temperature, 35 + Constants.OriginCelsius);

            CopA10W35 = new Parameter<double>(
                this, "Cop_at_A10_W35", Contexts.NumberOf, 4.88);

            CopA7W35 = new Parameter<double>(
                this, "Cop_at_A7_W35", Contexts.NumberOf, 4.53);

            CopA2W35 = new Parameter<double>(
                this, "Cop_at_A2_W35", Contexts.NumberOf, 3.72);

            CopA_7W35 = new Parameter<double>(
                this, "Cop_at_An7_W35", Contexts.NumberOf, 2.88);

            IsHeatPumpModePvOptimised = new Parameter<bool>(
                this, "DynamicPvOptimisedModeOn", Contexts.YesNo, false);

            TemperatureSourceAtRatedPower = new Parameter<double>(
                this, "T_Amb_at_P_rated_DIN_EN_14511_7_35", Contexts.Temperature, 2 + Constants.OriginCelsius);

            TemperatureDrainAtRatedPower = new Parameter<double>(
                this, "T_Drain_at_P_rated_DIN_EN_14511_7_35", Contexts.Temperature, 35 + Constants.OriginCelsius);

            // Parameters blocking heat pump
            HasBlockingPeriod = new Parameter<bool>(
                this, "HasBlockingPeriod", Contexts.YesNo);

            NumberOfBlockingPeriods = new Parameter<int>(
                this, "NumberOfblockingTimes", Contexts.NumberOf, 1);

            BlockingPeriod1Start = new Parameter<double>(
                this, "StartOfPeriod1", Contexts.Time);

            BlockingPeriod1End = new Parameter<double>(
                this, "EndOfPeriod1", Contexts.Time);

            BlockingPeriod2Start = new Parameter<double>(
                this, "StartOfPeriod2", Contexts.Time);

            BlockingPeriod2End = new Parameter<double>(
                this, "EndOfPeriod2", Contexts.Time);

            BlockingPeriod3Start = new Parameter<double>(
                this, "StartOfPeriod3", Contexts.Time);

            BlockingPeriod3End = new Parameter<double>(
                this, "EndOfPeriod3", Contexts.Time);

            // State variables
            Cop = new StateVariable<double>(
                this, "Cop", info, Contexts.Unspecific);

            counterTAmbientAboveSourceMax = new StateVariable<int>(
                this, "counterTAmbientAboveSourceMax", info, Contexts.Unspecific);

            counterWithinBoundaries = new StateVariable<int>(
                this, "counterWithinBoundaries", info, Contexts.Unspecific);

            counterOutOfLowerBoundary = new StateVariable<int>(
                this, "counterOutOfLowerBoundary", info, Contexts.Unspecific);

            counterOutOfUpperBoundary = new StateVariable<int>(
                this, "counterOutOfUpperBoundary", info, Contexts.Unspecific);
        }
        #endregion

        #region Initialisations
        // Variables not to share
        double fCoefCopA2W35;
        /// <summary>
        /// Heat power delivered in the latest running step: the smaller of the demand power and the
        /// rated power.
        /// </summary>
        double Qmax;

        public override void Initialise()
        {
            base.Initialise();

            // Scale factor that makes the Carnot estimate equal CopA2W35 at the rated source and
            // drain temperatures. Those two temperatures must differ, or CarnotCop divides by
            // zero.
            fCoefCopA2W35 = CopA2W35.Value / CarnotCop(TemperatureSourceAtRatedPower.Value, TemperatureDrainAtRatedPower.Value);

            // The keys are drain-minus-ambient differences in kelvin, ascending from 0 to 42. The
            // first four COPs extend CopA10W35 upward for smaller differences; e.g. a 10 K
            // difference gives 1.25 × 4.88 = 6.1 with the defaults.
            double[] listOfSourceTemperatures = {
                0.0, 10.0, 15.0, 20.0,
                25.0, 28.0, 33.0, 42.0
            };

            double[] listOfCops = {
                1.3 * CopA10W35.Value,
                1.25 * CopA10W35.Value,
                1.2 * CopA10W35.Value,
                1.12 * CopA10W35.Value,
                CopA10W35.Value,
                CopA7W35.Value,
                CopA2W35.Value,
                CopA_7W35.Value
            };

            copInterpolation = new LinearInterpolation(listOfSourceTemperatures, listOfCops);

            // Store these for current implementation, look below.
            minimumTemperatureDifference = listOfSourceTemperatures.Min();
            maximumTemperatureDifference = listOfSourceTemperatures.Max();
        }
        #endregion

        #region Time Step
        LinearInterpolation copInterpolation;
        double minimumTemperatureDifference;
        double maximumTemperatureDifference;

        public override SimulationStatus SimulateTimeStep(
            ref double? requestedStepSize,
            ref double? requestedNextStepSize)
        {
            // Returns Waiting without writing any output until both inputs have new values for
            // this step.
            if (!InTAmbient.NewValueAvailable ||
                !InEHeatDemandStorageTank.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }

            // Ambient temperature outside [TemperatureSourceMin, TemperatureSourceMax] (by default
            // −20 °C to 35 °C, in kelvin) switches the pump off before blocking or demand are
            // checked. Values exactly on a bound still allow running.
            if (InTAmbient.NewValue < TemperatureSourceMin.Value ||
                InTAmbient.NewValue > TemperatureSourceMax.Value)
            {
                return TurnHeatPumpOff();
            }


            if (HasBlockingPeriod.Value)
            {
                // Reduces absolute simulation time to seconds of the day, so the same blocking
                // periods repeat every day.
                double iSimTime = info.SimulationTime % Constants.SecondsPerDay;

                if (NumberOfBlockingPeriods.Value > 0 &&
                    iSimTime >= BlockingPeriod1Start.Value &&
                    iSimTime < BlockingPeriod1End.Value)
                {
                    return TurnHeatPumpOff();
                }

                if (NumberOfBlockingPeriods.Value > 1 &&
                    iSimTime >= BlockingPeriod2Start.Value &&
                    iSimTime < BlockingPeriod2End.Value)
                {
                    return TurnHeatPumpOff();
                }

                if (NumberOfBlockingPeriods.Value > 2 &&
                    iSimTime >= BlockingPeriod3Start.Value &&
                    iSimTime < BlockingPeriod3End.Value)
                {
                    return TurnHeatPumpOff();
                }
            }

            // Only calculate full step if there is still heat demand left
            if (InEHeatDemandStorageTank.NewValue > 0)
            {
                // Cop
                double nReverseCarnotCop = (TemperatureDrainAtRatedPower.Value - InTAmbient.NewValue);

                // Differences outside the table range of 0–42 K fall back to the scaled Carnot
                // COP, so the denominator on that path is never zero. With the default drain this
                // covers ambient temperatures below −7 °C.
                if (nReverseCarnotCop > maximumTemperatureDifference ||
                    nReverseCarnotCop < minimumTemperatureDifference)
                {
                    Cop.Value = COP(InTAmbient.NewValue, TemperatureDrainAtRatedPower.Value);
                }
                else
                {
                    Cop.Value = copInterpolation.GetY(nReverseCarnotCop);
                }

                double maximalHeatPumpEnergy;

                // Converts demand to power over the step so it can be capped by the rated power
                // and then turned back into energy.
                double maximalDemandPower = InEHeatDemandStorageTank.NewValue / info.StepSize;

                // Example with a 900 s step: demand 3.6e6 gives 4,000, which stays below the rated
                // 9,000. Demand 1.0e7 gives about 11,111, which is capped at 9,000 and delivers
                // 8.1e6.
                Qmax = (maximalDemandPower > RatedThermalPower.Value)
                    ? RatedThermalPower.Value
                    : maximalDemandPower;

                maximalHeatPumpEnergy = Qmax * info.StepSize;
                OutEHeat.NewValue = maximalHeatPumpEnergy;

                // Electricity is heat power divided by COP; e.g. 4,000 at a COP of 3.72 needs
                // about 1,075, or about 967,742 over 900 s.
                double maximalHeatPumpElectricity = Qmax / Cop.Value;
                OutEElec.NewValue = maximalHeatPumpElectricity * info.StepSize;

                OutCop.NewValue = Cop.Value;
            }
            // If heat demand is less than zero, we do *not* want to drain our storage tank
            else
            {
                // The returned status is ignored here. The step still ends with Success once the
                // outputs are zeroed.
                TurnHeatPumpOff();
            }

            return SimulationStatus.Success;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Zeroes heat and electricity for the step and reports CopA2W35 as the COP. The Cop state
        /// variable is left unchanged.
        /// </summary>
        private SimulationStatus TurnHeatPumpOff()
        {
            OutEHeat.NewValue = 0.0;
            OutEElec.NewValue = 0.0;
            OutCop.NewValue = CopA2W35.Value;

            return SimulationStatus.Success;
        }

        /// <summary>
        /// Carnot COP scaled by fCoefCopA2W35, so it depends on Initialise having run. At the rated
        /// temperatures it returns CopA2W35.
        /// </summary>
        private double COP(double temperatureSource, double temperatureDrain)
        {
            return CarnotCop(temperatureSource, temperatureDrain) * fCoefCopA2W35;
        }

        private double CarnotCop(double temperatureSource, double temperatureDrain)
        {
            return (temperatureDrain + Constants.OriginCelsius) / (temperatureDrain - temperatureSource);
        }
        #endregion
    }
}
