/*
 * Treats a fully mixed tank as one energy balance per step, with energy taken as temperature times
 * heat capacity measured from 0 °C. SimulateTimeStep is called several times for the same
 * SimulationTime. The first call waits for PV and demand inputs, sizes the heating rod and tells
 * the heat pump how much it may charge. It then returns Step until the heat pump answers. Next it
 * publishes the boiler demand and returns Step until the boiler answers. The last call sets the
 * new temperature and all outputs. The fields stepTime, heatingRodEnergy and boilerAsked carry the
 * state between these calls.
 */
using System;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Fully mixed hot water storage tank (temperatures in °C, energies in Ws per step). Heated by
    /// the heating rod from the PV surplus, by the heat pump and by the boiler; drained by the
    /// heating and drinking water demand and by the losses through its insulation.
    /// </summary>
    public class StorageTank : Component
    {
        private const double DensityWater = 1000;          // kg/m³
        private const double HeatCapacityWater = 4186;     // J/(kg K)
        /// <summary>
        /// Thermal conductivity of the insulation. Divided by IsolationThickness it gives W/(m² K).
        /// With the default 0.1 m that is 0.4 W/(m² K).
        /// </summary>
        private const double ConductivityIsolation = 0.04; // W/(m K)

        #region Ports
        public Port<double> InAvailablePvPower;
        public Port<double> InHeatingEnergyDemand;
        public Port<double> InDrinkingWaterEnergyDemand;
        public Port<double> InBoilerEnergyDelivery;
        public Port<double> InEHeatPumpDelivery;
        public Port<double> InEHeatPumpElectricityUsage;
        public Port<double> InCopHeatPump;

        public Port<double> OutEHeatPossibleCharging;
        public Port<double> OutBoilerEnergyDemand;
        public Port<double> OutElectricalPowerOutput;

        public SumPort OutHeatingRodEnergy;
        public SumPort OutHeatingEnergy;
        public SumPort OutDrinkingWaterEnergy;
        public SumPort OutBoilerEnergy;
        public SumPort OutThermalLossEnergy;
        public SumPort OutHeatPumpElectricaSolarEnergyUsage;
        #endregion

        #region Parameters
        public Parameter<double> Diameter;
        public Parameter<double> Height;
        public Parameter<double> IsolationThickness;
        public Parameter<double> MeanTemperatureInHeatedSideRooms;
        public Parameter<double> MaxTemperatureForHeatingRod;
        public Parameter<double> MaxTemperatureForBoiler;
        public Parameter<bool> HasHeatingConnected;
        public Parameter<bool> HasDrinkingWaterConnected;
        public Parameter<bool> HasHeatingRodConnected;
        public Parameter<bool> HasHeatingRodSteplessPowerOutput;
        /// <summary>
        /// The selectable rod powers in W. In stepless mode only the largest entry is used, as a
        /// cap. An empty array means a rod power of 0.
        /// </summary>
        public ParameterArray<double> HeatingRodPowerSteps;
        public Parameter<bool> IsLegionellaControlActive;
        public Parameter<double> LegionellaTargetTemperature;
        public Parameter<int> LegionellaControlStartTime;
        public Parameter<int> LegionellaControlInterval;
        public Parameter<bool> HasHeatPumpConnected;
        public Parameter<bool> IsHeatPumpModePvOptimised;
        #endregion

        #region State Variables
        /// <summary>
        /// The single state of the tank, in °C. Initialise sets it to MaxTemperatureForBoiler.
        /// </summary>
        public StateVariable<double> TankTemperature;
        #endregion

        // Energy of the step so far, kept between the calls of one step (heat pump, boiler).
        private double stepTime = double.NaN;
        /// <summary>
        /// Rod energy in Ws, computed on the first call of a step and reused by the later calls of
        /// the same step.
        /// </summary>
        private double heatingRodEnergy;
        /// <summary>
        /// Makes sure the boiler demand is written only once per step, even though the method is
        /// called again while waiting for the boiler.
        /// </summary>
        private bool boilerAsked;

        public StorageTank(string name) : this(name, null)
        {
        }

        public StorageTank(string name, SimulationInfo info) : base(name, info)
        {
            InAvailablePvPower = new Port<double>(this, "P_PV_Available", info, Contexts.Power, PortClassification.Input);
            InHeatingEnergyDemand = new Port<double>(this, "Q_Heating_Demand", info, Contexts.Energy, PortClassification.Input);
            InDrinkingWaterEnergyDemand = new Port<double>(this, "Q_DrinkingWater_Demand", info, Contexts.Energy, PortClassification.Input);
            InBoilerEnergyDelivery = new Port<double>(this, "Q_Boiler_Delivery", info, Contexts.Energy, PortClassification.Input);
            InEHeatPumpDelivery = new Port<double>(this, "Q_HeatPump_Delivery", info, Contexts.Energy, PortClassification.Input);
            InEHeatPumpElectricityUsage = new Port<double>(this, "E_HeatPump_Electricity", info, Contexts.Energy, PortClassification.Input);
            InCopHeatPump = new Port<double>(this, "Cop_HeatPump", info, Contexts.Unspecific, PortClassification.Input);

            OutEHeatPossibleCharging = new Port<double>(this, "Q_Possible_Charging", info, Contexts.Energy, PortClassification.Output);
            OutBoilerEnergyDemand = new Port<double>(this, "Q_Boiler_Demand", info, Contexts.Energy, PortClassification.Output);
            OutElectricalPowerOutput = new Port<double>(this, "P_Electrical_Output", info, Contexts.Power, PortClassification.Output);

            OutHeatingRodEnergy = new SumPort(this, nameof(OutHeatingRodEnergy), info, Contexts.Energy, PortClassification.Output);
            OutHeatingEnergy = new SumPort(this, nameof(OutHeatingEnergy), info, Contexts.Energy, PortClassification.Output);
            OutDrinkingWaterEnergy = new SumPort(this, nameof(OutDrinkingWaterEnergy), info, Contexts.Energy, PortClassification.Output);
            OutBoilerEnergy = new SumPort(this, nameof(OutBoilerEnergy), info, Contexts.Energy, PortClassification.Output);
            OutThermalLossEnergy = new SumPort(this, nameof(OutThermalLossEnergy), info, Contexts.Energy, PortClassification.Output);
            OutHeatPumpElectricaSolarEnergyUsage = new SumPort(this, nameof(OutHeatPumpElectricaSolarEnergyUsage), info, Contexts.Energy, PortClassification.Output);

            Diameter = new Parameter<double>(this, nameof(Diameter), Contexts.Length, 0.437);
            Height = new Parameter<double>(this, nameof(Height), Contexts.Length, 1.9);
            IsolationThickness = new Parameter<double>(this, nameof(IsolationThickness), Contexts.Length, 0.1);
            MeanTemperatureInHeatedSideRooms = new Parameter<double>(this, nameof(MeanTemperatureInHeatedSideRooms), Contexts.Temperature, 15);
            MaxTemperatureForHeatingRod = new Parameter<double>(this, nameof(MaxTemperatureForHeatingRod), Contexts.Temperature, 70);
            MaxTemperatureForBoiler = new Parameter<double>(this, nameof(MaxTemperatureForBoiler), Contexts.Temperature, 60);
            HasHeatingConnected = new Parameter<bool>(this, nameof(HasHeatingConnected), Contexts.YesNo);
            HasDrinkingWaterConnected = new Parameter<bool>(this, nameof(HasDrinkingWaterConnected), Contexts.YesNo);
            HasHeatingRodConnected = new Parameter<bool>(this, nameof(HasHeatingRodConnected), Contexts.YesNo);
            HasHeatingRodSteplessPowerOutput = new Parameter<bool>(this, nameof(HasHeatingRodSteplessPowerOutput), Contexts.YesNo);
            HeatingRodPowerSteps = new ParameterArray<double>(this, nameof(HeatingRodPowerSteps), Contexts.Power);
            IsLegionellaControlActive = new Parameter<bool>(this, nameof(IsLegionellaControlActive), Contexts.YesNo);
            LegionellaTargetTemperature = new Parameter<double>(this, nameof(LegionellaTargetTemperature), Contexts.Temperature, 70);
            // Seconds into the simulation at which legionella control first applies. The default
            // 14*3600 is 50400 s.
            LegionellaControlStartTime = new Parameter<int>(this, nameof(LegionellaControlStartTime), Contexts.NumberOf, 14 * 3600);
            // Period between legionella heat-ups in seconds. The default 7*86400 is 604800 s. A
            // value of 0 or less switches the check off.
            LegionellaControlInterval = new Parameter<int>(this, nameof(LegionellaControlInterval), Contexts.NumberOf, 7 * 86400);
            HasHeatPumpConnected = new Parameter<bool>(this, nameof(HasHeatPumpConnected), Contexts.YesNo);
            IsHeatPumpModePvOptimised = new Parameter<bool>(this, nameof(IsHeatPumpModePvOptimised), Contexts.YesNo);

            TankTemperature = new StateVariable<double>(this, nameof(TankTemperature), info, Contexts.Temperature);
        }

        /// <summary>Heat capacity of the water in J/K.</summary>
        private double Capacity => Math.PI * Diameter.Value * Diameter.Value / 4 * Height.Value * DensityWater * HeatCapacityWater;

        /// <summary>Loss coefficient of the insulated surface in W/K.</summary>
        private double LossCoefficient => ConductivityIsolation / IsolationThickness.Value
                                          * (Math.PI * Diameter.Value * Height.Value + Math.PI * Diameter.Value * Diameter.Value / 2);

        /// <summary>
        /// Every run starts with the tank at the boiler set temperature. Setting stepTime to NaN
        /// makes the next call count as a new step, because NaN never equals a simulation time.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();
            TankTemperature.Value = MaxTemperatureForBoiler.Value;
            stepTime = double.NaN;
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Without fresh values for all three inputs nothing is computed. A heat pump or boiler
            // answer can only arrive after these inputs are present.
            if (!InAvailablePvPower.NewValueAvailable || !InHeatingEnergyDemand.NewValueAvailable || !InDrinkingWaterEnergyDemand.NewValueAvailable)
                return SimulationStatus.Waiting;

            // Energies are power times dt, so all balances are in Ws per step.
            double dt = info.StepSize;
            // Only the demands whose connections are enabled are drained from the tank.
            double demand = (HasHeatingConnected.Value ? InHeatingEnergyDemand.NewValue : 0)
                            + (HasDrinkingWaterConnected.Value ? InDrinkingWaterEnergyDemand.NewValue : 0);
            // The loss uses the temperature at the start of the step. With the defaults the
            // coefficient is about 1.16 W/K (0.4 W/(m² K) × about 2.91 m² of side and end area).
            // At 60 °C against 15 °C that gives about 52 W, or about 188 kJ in a 3600 s step. The
            // loss is negative, meaning a gain, when the tank is colder than the side rooms.
            double loss = LossCoefficient * (TankTemperature.Value - MeanTemperatureInHeatedSideRooms.Value) * dt;
            double pvPower = InAvailablePvPower.NewValue;

            // First call of the step: heating rod on the PV surplus, then the heat pump is asked.
            if (stepTime != info.SimulationTime)
            {
                // Only the first call at a new simulation time gets here and resets the per-step
                // state. The later calls of the step skip this block.
                stepTime = info.SimulationTime;
                heatingRodEnergy = 0;
                boilerAsked = false;
                // Energy still needed to reach MaxTemperatureForHeatingRod after this step's
                // demand and loss. With the default tank (about 0.285 m³, about 1.19 MJ/K), going
                // from 60 to 70 °C already needs about 11.9 MJ before demand and loss are added.
                double rodRoom = (MaxTemperatureForHeatingRod.Value - TankTemperature.Value) * Capacity + demand + loss;
                if (HasHeatingRodConnected.Value && pvPower > 0 && rodRoom > 0)
                {
                    // In stepless mode the power is the PV power, capped at the largest step.
                    // Otherwise it is the largest step that fits into the PV power. With steps
                    // {500, 1000, 2000} W and 1500 W of PV, stepless gives 1500 W and stepped
                    // gives 1000 W. With 300 W of PV, stepped gives 0 W.
                    double rodPower = HasHeatingRodSteplessPowerOutput.Value
                        ? Math.Min(pvPower, HeatingRodPowerSteps.Value.DefaultIfEmpty(0).Max())
                        : HeatingRodPowerSteps.Value.Where(p => p <= pvPower).DefaultIfEmpty(0).Max();
                    // The rod never adds more than rodRoom, so it cannot heat past its maximum
                    // temperature within this step.
                    heatingRodEnergy = Math.Min(rodPower * dt, rodRoom);
                }

                if (HasHeatPumpConnected.Value)
                {
                    // With PV available in PV-optimised mode, the heat pump may charge up to the
                    // rod maximum. Otherwise it may only charge up to the boiler temperature.
                    double target = IsHeatPumpModePvOptimised.Value && pvPower > 0 ? MaxTemperatureForHeatingRod.Value : MaxTemperatureForBoiler.Value;
                    // The room left to the target after the rod's share, never negative. This
                    // value goes out before the heat pump's answer can exist.
                    OutEHeatPossibleCharging.NewValue = Math.Max(0, (target - TankTemperature.Value) * Capacity + demand + loss - heatingRodEnergy);
                }
            }

            // Step asks for another call within the same time step. Because this check comes
            // first, the boiler demand is never computed before the heat pump has delivered.
            if (HasHeatPumpConnected.Value && (!InEHeatPumpDelivery.NewValueAvailable || !InEHeatPumpElectricityUsage.NewValueAvailable))
                return SimulationStatus.Step;

            double heatPumpHeat = HasHeatPumpConnected.Value ? InEHeatPumpDelivery.NewValue : 0;
            double heatPumpElectricity = HasHeatPumpConnected.Value ? InEHeatPumpElectricityUsage.NewValue : 0;

            // The boiler keeps the tank at its set temperature, during legionella control at the
            // legionella target.
            double setTemperature = MaxTemperatureForBoiler.Value;
            // Legionella heating is active only in the one step whose start falls in [k·interval,
            // k·interval + dt) after the start time. With start 50400, interval 604800 and dt 900,
            // the steps at 50400, 655200 and so on use the higher set temperature.
            double sinceStart = info.SimulationTime - LegionellaControlStartTime.Value;
            if (IsLegionellaControlActive.Value && sinceStart >= 0 && LegionellaControlInterval.Value > 0 && sinceStart % LegionellaControlInterval.Value < dt)
                setTemperature = Math.Max(setTemperature, LegionellaTargetTemperature.Value);

            // Tank energy at the end of the step before any boiler heat, counted from 0 °C.
            double energyWithoutBoiler = TankTemperature.Value * Capacity + heatingRodEnergy + heatPumpHeat - demand - loss;
            if (!boilerAsked)
            {
                boilerAsked = true;
                // The boiler is asked for exactly the energy that lifts the tank to the set
                // temperature. If the tank is already above it, the request is 0.
                OutBoilerEnergyDemand.NewValue = Math.Max(0, setTemperature * Capacity - energyWithoutBoiler);
            }

            // The tank temperature is not updated until the boiler's delivery is available.
            if (!InBoilerEnergyDelivery.NewValueAvailable)
                return SimulationStatus.Step;

            double boilerHeat = InBoilerEnergyDelivery.NewValue;
            // The new temperature is the total energy divided by the heat capacity. With the
            // boiler delivering exactly its demand, this gives setTemperature.
            TankTemperature.Value = (energyWithoutBoiler + boilerHeat) / Capacity;

            // PV energy left after the rod, capped at the heat pump's usage. With 2000 W of PV
            // over 3600 s (7.2 MJ), a rod using 3.6 MJ and a heat pump using 5 MJ, the result is
            // 3.6 MJ.
            double solarForHeatPump = Math.Min(heatPumpElectricity, Math.Max(0, pvPower * dt - heatingRodEnergy));
            // Remaining PV power in W after the rod and the heat pump. It goes negative when they
            // draw more than the PV supplies.
            OutElectricalPowerOutput.NewValue = pvPower - (heatingRodEnergy + heatPumpElectricity) / dt;

            OutHeatingRodEnergy.NewValue = heatingRodEnergy;
            // The reported heating and drinking water energies equal the enabled demands, because
            // the tank always covers them in the balance.
            OutHeatingEnergy.NewValue = HasHeatingConnected.Value ? InHeatingEnergyDemand.NewValue : 0;
            OutDrinkingWaterEnergy.NewValue = HasDrinkingWaterConnected.Value ? InDrinkingWaterEnergyDemand.NewValue : 0;
            OutBoilerEnergy.NewValue = boilerHeat;
            OutThermalLossEnergy.NewValue = loss;
            OutHeatPumpElectricaSolarEnergyUsage.NewValue = solarForHeatPump;

            // Success is returned only after every output of the step has been written.
            return SimulationStatus.Success;
        }
    }
}
