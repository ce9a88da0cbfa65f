/*
 * Models a boiler that, on each time step, turns an incoming energy demand into a delivered
 * energy, a fuel consumption and running peak powers. SimulateTimeStep returns Waiting until the
 * demand port has a new value. When HasLimitedHeatingPower is set, delivery is capped at the
 * maximum power over the step. The delivered amount goes to both energy outputs and, scaled by
 * fuelMultiplier, to the fuel output. Initialise must run before any step, because it is the only
 * place fuelMultiplier is set.
 */
using System;
using System.Linq;
using BravoMex.Simulation.Core;

namespace BravoMex.Simulation.Core
{
    public class Boiler : Component
    {
        public Port<double>                 InBoilerEnergyDemand;
        public Port<double>                 OutBoilerEnergyDelivery;
        public SumPort                      OutBoilerEnergy;
        public SumPort                      OutBoilerFuelConsumption;
        public Parameter<int>               FuelType;
        public Parameter<bool>              HasLimitedHeatingPower;
        public Parameter<double>            MaximumHeatingPower;
        public StateVariable<double>        MaxPowerDemand;
        public StateVariable<double>        MaxPowerDelivery;
        
        /// <summary>
        /// Set only in Initialise: FuelType 0 gives 1/11 and any other value gives 0.1; it stays 0
        /// until then, so fuel consumption would read 0.
        /// </summary>
        double fuelMultiplier;

        public Boiler(string name, SimulationInfo info):base(name, info)
        {
            // Create the ports
            this.InBoilerEnergyDemand     = new Port<double>(this, "InBoilerEnergyDemand", info, Contexts.Energy, PortClassification.Input);
            this.OutBoilerEnergyDelivery  = new Port<double>(this, "OutBoilerEnergyDelivery", info, Contexts.Energy, PortClassification.Output);
            this.OutBoilerEnergy          = new SumPort(this, "OutBoilerEnergy", info, Contexts.Energy, PortClassification.Output);
            this.OutBoilerFuelConsumption = new SumPort(this, "OutBoilerFuelConsumption", info, Contexts.Unspecific, PortClassification.Output);                

            // Create the parameters
            this.FuelType               = new Parameter<int>(this, "FuelType", Contexts.NumberOf, 0);
            this.HasLimitedHeatingPower = new Parameter<bool>(this, "HasLimitedHeatingPower", Contexts.YesNo);
            this.MaximumHeatingPower    = new Parameter<double>(this, "MaximumHeatingPower", Contexts.Power, 0);

            // Create the state variables
            this.MaxPowerDemand         = new StateVariable<double>(this, "MaxPowerDemand", info, Contexts.Power);
            this.MaxPowerDelivery       = new StateVariable<double>(this, "MaxPowerDelivery", info, Contexts.Power);
        }

        /// <summary>
        /// Initialize the component.
        /// </summary>
        public override void Initialise()
        {
            // Initialise the base class.
            base.Initialise();

            // Calculate fuel multiplier
            if (this.FuelType.Value == 0)
            {
                fuelMultiplier = 1.0 / 11.0;
            }
            else
            {
                fuelMultiplier = 0.1;
            }
        }

        /// <summary>
        /// results set in OutboilerFuelConsumption
        /// </summary>
        /// <param name="requestedStepSize"></param>
        /// <param name="requestedNextStepSize"></param>
        /// <returns></returns>
        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Check if new data availaible, if not return waiting
            if (!this.InBoilerEnergyDemand.NewValueAvailable) return SimulationStatus.Waiting;

            double heatingPower;

            if (HasLimitedHeatingPower.Value)
            {
                // Power in W times the step length in s gives the largest energy allowed per step,
                // e.g. 10000 W * 3600 s = 3.6e7 Ws, so a demand of 5e7 Ws delivers 3.6e7 Ws.
                heatingPower = Math.Min(InBoilerEnergyDemand.NewValue, MaximumHeatingPower.Value * info.StepSize);
            }
            else
            {
                heatingPower = InBoilerEnergyDemand.NewValue;
            }

            // The same capped value is written to both energy outputs.
            OutBoilerEnergyDelivery.NewValue = heatingPower;
            OutBoilerEnergy.NewValue = heatingPower;

            // Convert Ws to kWh and multply wit the fuel multiplier to convert it into kWhf
            double resultKWh = heatingPower / Constants.SecondsPerHour / 1000.0 * fuelMultiplier;

            // Worked example: 3.6e7 Ws / 3600 / 1000 = 10 kWh; with FuelType other than 0 this
            // gives 1.0.
            OutBoilerFuelConsumption.NewValue = resultKWh;

            // Save the max.Energy and max.Power demand for cleanand share evaluation
            // Demand in W
            double MaxPowerDemandCurStep = InBoilerEnergyDemand.NewValue / info.StepSize;
            // Peaks only ever rise, and this uses the uncapped demand, so it can exceed
            // MaxPowerDelivery when the cap applies.
            if (MaxPowerDemandCurStep > this.MaxPowerDemand.Value) MaxPowerDemand.Value = MaxPowerDemandCurStep;

            // Delivery in W
            double MaxPowerDeliveryCurStep = heatingPower / info.StepSize;
            // Uses the delivered energy, so it reflects the cap: in the example above, 3.6e7 Ws
            // over 3600 s gives 10000 W.
            if (MaxPowerDeliveryCurStep > this.MaxPowerDelivery.Value) MaxPowerDelivery.Value = MaxPowerDeliveryCurStep;

            // Succesfull Simulation
            return SimulationStatus.Success;
        }
    }
}
