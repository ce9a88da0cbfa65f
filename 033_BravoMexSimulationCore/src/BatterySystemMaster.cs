/*
 * Combines several battery subcomponents into one simulated unit. Each step it waits for PV
 * voltage and current, load power and grid voltage. It then splits PV power and load among the
 * batteries by their share of rated power P_Nenn and runs each battery's own time step.
 * Per-battery results are kept in SimulationStati, so repeated calls within one step only re-run
 * batteries that have not yet succeeded. Once all have succeeded, it sums their energy flows, nets
 * grid import against PV feed-in across batteries, and writes the totals plus derived grid current
 * and virtual load and PV values to its outputs. In car mode it also waits for each battery's
 * InIsNowAvailable input and shares power only among batteries that report available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Initialise must run before SimulateTimeStep, since it fills batterySystems and the first
    /// value of pBattIn.
    /// </summary>
    public class BatterySystemMaster : Component
    {
        /// <summary>
        /// When true, the step waits on each battery's InIsNowAvailable and splits power only among
        /// available batteries, and OutPMaxNext is not written.
        /// </summary>
        public Parameter<bool> IsElektroAuto;
        /// <summary>
        /// Only read in car mode, where the external storage's planned power is then passed on to
        /// the batteries.
        /// </summary>
        public Parameter<bool> IsCarAndHasExternalBatteryStorage;
        /// <summary>
        /// Passed unchanged to each battery's GetPBattDcForNextStep and SimulateTimeStep.
        /// </summary>
        public Parameter<bool> IsExternalBatteryStorageDCCoupled;

        /// <summary>
        /// Inputs the step waits for; PV power is U_pv times I_pv, and U_grid turns grid energies
        /// into currents.
        /// </summary>
        public Port<double> U_pv;
        public Port<double> I_pv;
        public Port<double> P_load;
        public Port<double> U_grid;

        /// <summary>
        /// Outputs derived from the netted energy totals, each divided by the step size and, for
        /// currents, also by U_grid.
        /// </summary>
        public Port<double> I_grid;
        public Port<double> I_pvVirtuell;
        public Port<double> P_lastVirtuell;

        /// <summary>
        /// Written at most once per step in car mode, from the sum of each battery's
        /// GetPBattDcForNextStep.
        /// </summary>
        public Port<double> P_battInfoForDCBattery;
        public AveragePort OutPMaxNext;

        /// <summary>
        /// Its OldValue is read, so the value from the previous step is used.
        /// </summary>
        public Port<double> InPBattNextExternalBatterySystem;

        /// <summary>
        /// Each holds the sum of the matching per-battery energy after the netting in
        /// SimulateTimeStep.
        /// </summary>
        public SumPort E_NetzZuLast;
        public SumPort E_NetzZuBatterie;
        public SumPort E_NetzZuPV;
        public SumPort E_BatterieZuLast;
        public SumPort E_BatterieZuNetz;
        public SumPort E_PVzuLast;
        public SumPort E_PVInBatterie;
        public SumPort E_PVInsNetz;
        public SumPort E_PVEigenverbrauch;
        public SumPort E_BatterieVerluste;
        /// <summary>
        /// Per-step record of battery results, keyed by battery name and the simulation time at
        /// which the step ends; replaced by an empty dictionary after each successful step.
        /// </summary>
        public StateVariable<Dictionary<string, SimulationStatus>> SimulationStati;

        /// <summary>
        /// Holds only subcomponents whose runtime type is exactly BatterySystem, so subclasses are
        /// not included.
        /// </summary>
        private List<BatterySystem> batterySystems;
        /// <summary>
        /// Total rated power used as the denominator of each battery's share; in car mode it is
        /// recomputed each step over the available batteries.
        /// </summary>
        private double pBattIn;

        public BatterySystemMaster(string name, SimulationInfo info)
            : base(name, info)
        {
            IsElektroAuto  = new Parameter<bool>(this, "IsElektroAuto", Contexts.YesNo);
            IsCarAndHasExternalBatteryStorage = new Parameter<bool>(this, "IsCarAndHasExternalBatteryStorage", Contexts.YesNo);
            IsExternalBatteryStorageDCCoupled = new Parameter<bool>(this, "IsExternalBatteryStorageDCCoupled", Contexts.YesNo);

            U_pv = new Port<double>(this, "U_pv", info, Contexts.Voltage, PortClassification.Input);
            I_pv = new Port<double>(this, "I_pv", info, Contexts.Current, PortClassification.Input);
            P_load = new Port<double>(this, "P_load", info, Contexts.Power, PortClassification.Input);
            U_grid = new Port<double>(this, "U_grid", info, Contexts.Voltage, PortClassification.Input);
            InPBattNextExternalBatterySystem = new Port<double>(this, "InPBattNextExternalBatterySystem", info, Contexts.Power, PortClassification.Input);

            I_grid = new Port<double>(this, "I_grid", info, Contexts.Current, PortClassification.Output);
            I_pvVirtuell = new Port<double>(this, "I_pvVirtuell", info, Contexts.Current, PortClassification.Output);
            P_lastVirtuell = new Port<double>(this, "P_lastVirtuell", info, Contexts.Power, PortClassification.Output);
            P_battInfoForDCBattery = new Port<double>(this, "P_battInfoForDCBattery", info, Contexts.Power, PortClassification.Output);
            OutPMaxNext = new AveragePort(this, "OutPMaxNext", info, Contexts.Power, PortClassification.Output);

            // Registered under the name E_NetzToLoad, which differs from the field name.
            E_NetzZuLast = new SumPort(this, "E_NetzToLoad", info, Contexts.Energy, PortClassification.Output);
            E_NetzZuBatterie = new SumPort(this, "E_NetzZuBatterie", info, Contexts.Energy, PortClassification.Output);
            E_NetzZuPV = new SumPort(this, "E_NetzZuPV", info, Contexts.Energy, PortClassification.Output);
            E_BatterieZuLast = new SumPort(this, "E_BatterieZuLast", info, Contexts.Energy, PortClassification.Output);
            E_BatterieZuNetz = new SumPort(this, "E_BatterieZuNetz", info, Contexts.Energy, PortClassification.Output);
            E_PVzuLast = new SumPort(this, "E_PVzuLast", info, Contexts.Energy, PortClassification.Output);
            E_PVInBatterie = new SumPort(this, "E_PVInBatterie", info, Contexts.Energy, PortClassification.Output);
            E_PVInsNetz = new SumPort(this, "E_PVInsNetz", info, Contexts.Energy, PortClassification.Output);
            E_PVEigenverbrauch = new SumPort(this, "E_PVEigenverbrauch", info, Contexts.Energy, PortClassification.Output);
            E_BatterieVerluste = new SumPort(this, "E_BatterieVerluste", info, Contexts.Energy, PortClassification.Output);

            SimulationStati = new StateVariable<Dictionary<string, SimulationStatus>>(this, "SimulationStati", info);
        }

        public override void Initialise()
        {
            base.Initialise();

            batterySystems = new List<BatterySystem>();
            foreach (var batterySystem in SubComponents)
            {
                if (batterySystem.GetType() == typeof(BatterySystem))
                {
                    var b = (BatterySystem)batterySystem;
                    // Each matching battery is initialised here, before it is added and before any
                    // step uses it.
                    b.Initialise();
                    batterySystems.Add(b);
                }
            }

            // Example: batteries rated 4000 and 6000 give pBattIn 10000, so their later shares are
            // 0.4 and 0.6.
            pBattIn = batterySystems.Sum(x => x.P_Nenn.Value);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            var pBattInelektromobil = 0.0;


            if (IsElektroAuto.Value)
            {
                // Returning Waiting lets the framework call again once every battery's
                // availability flag has arrived.
                if (batterySystems.Any(x => !x.InIsNowAvailable.NewValueAvailable))
                {
                    return SimulationStatus.Waiting;
                }
                else if (IsCarAndHasExternalBatteryStorage.Value)
                {
                    pBattInelektromobil = InPBattNextExternalBatterySystem.OldValue;
                }

                // Guarded so that a repeated call within the same step does not recompute or
                // overwrite the value already sent.
                if (!P_battInfoForDCBattery.NewValueAvailable)
                {
                    P_battInfoForDCBattery.NewValue = batterySystems.Sum(x => x.GetPBattDcForNextStep(
                        IsCarAndHasExternalBatteryStorage.Value, IsExternalBatteryStorageDCCoupled.Value,
                        info.SimulationTime, pBattInelektromobil));
                }
            }

            if (!U_pv.NewValueAvailable || !I_pv.NewValueAvailable ||
                !P_load.NewValueAvailable || !U_grid.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }

            // Called on every battery before any is simulated, and again on each repeated call
            // within a step.
            batterySystems.ForEach(x => x.SetSummeLadezeitFromStatevariable());

            var pLast = P_load.NewValue;
            var pPV = U_pv.NewValue * I_pv.NewValue;

            var allBatsNotCalculated = false;
            if (IsElektroAuto.Value)
            {
                foreach (var battery in batterySystems)
                {
                    if (!battery.InIsNowAvailable.NewValueAvailable)
                    {
                        return SimulationStatus.Waiting;
                    }
                }

                // If no battery reports available, all are treated as available, so pBattIn is the
                // full rated total rather than zero.
                allBatsNotCalculated = IsElektroAuto.Value && batterySystems.All(x => !x.InIsNowAvailable.NewValue);

                // Example: batteries rated 4000 and 6000 with only the second available give
                // pBattIn 6000, so that battery's share is 1 and the other gets no power.
                pBattIn = batterySystems.Sum(x => (x.InIsNowAvailable.NewValue || allBatsNotCalculated) ? x.P_Nenn.Value : 0);
            }

            if (SimulationStati.Value == null)
            {
                SimulationStati.Value = new Dictionary<string, SimulationStatus>();
            }
            foreach (var battery in batterySystems)
            {
                var inIsNowAvailable = !IsElektroAuto.Value
                    || allBatsNotCalculated
                    || (battery.InIsNowAvailable.NewValue && pBattIn > 0);
                // Each battery's share of pBattIn; at 4000 of 10000 with pPV 5000 and pLast 3000,
                // curpPV is 2000 and curpLast is 1200.
                var curFactor = battery.P_Nenn.Value / pBattIn;
                var curpPV = inIsNowAvailable ? pPV * curFactor : 0;
                var curpLast = inIsNowAvailable ? pLast * curFactor : 0;
                var pBattInelektromobile = inIsNowAvailable ? pBattInelektromobil * curFactor : 0;
                // Ties the stored status to the time this step ends, so a status stored for a
                // different end time is not reused.
                var key = $"{battery.Name}_t_{info.SimulationTime + info.StepSize}";
                
                // A battery that already returned Success under this key is not simulated again
                // when the master is re-entered while others are still waiting.
                if (!SimulationStati.Value.ContainsKey(key))
                {
                    var simStatus = battery.SimulateTimeStep(IsElektroAuto.Value, IsCarAndHasExternalBatteryStorage.Value, IsExternalBatteryStorageDCCoupled.Value,
                                                         curpPV, curpLast, pBattInelektromobile, info.SimulationTime, info.StepSize);
                    SimulationStati.Value.Add(key, simStatus);
                }
                else if (SimulationStati.Value[key] != SimulationStatus.Success)
                {
                    SimulationStati.Value[key] = battery.SimulateTimeStep(IsElektroAuto.Value, IsCarAndHasExternalBatteryStorage.Value, IsExternalBatteryStorageDCCoupled.Value,
                                                                       curpPV, curpLast, pBattInelektromobile, info.SimulationTime, info.StepSize);
                } 
            }

            // Any battery still at Step or Waiting for this end time makes the whole master wait;
            // the match is a substring test on the time's text.
            if (SimulationStati.Value.Any(x => x.Key.Contains((info.SimulationTime + info.StepSize).ToString() ?? "") && (x.Value == SimulationStatus.Step || x.Value == SimulationStatus.Waiting)))
            {
                return SimulationStatus.Waiting;
            }

            // pBattToElektromobilsNetz sums E_NetzZuLast, pPVToElektroNetz E_NetzZuPV,
            // pBattToSelfConsumptionElektroNetz E_PVInsNetz, pBattToElektroAutoToNetz
            // E_NetzZuBatterie, pPVToElektroAutobattery E_PVzuLast and
            // pPVToSelfConsumptionElektroBatter E_PVInBatterie.
            var pBattToElektromobilsNetz = batterySystems.Sum(x => x.E_NetzZuLast.Value);
            var pPVToElektroNetz = batterySystems.Sum(x => x.E_NetzZuPV.Value);
            var pBattToSelfConsumptionElektroNetz = batterySystems.Sum(x => x.E_PVInsNetz.Value);
            var pBattToElektroAutoToNetz = batterySystems.Sum(x => x.E_NetzZuBatterie.Value);
            var pPVToElektroAutobattery = batterySystems.Sum(x => x.E_PVzuLast.Value);
            var pPVToSelfConsumptionElektroBatter = batterySystems.Sum(x => x.E_PVInBatterie.Value);

            //redistiribute
            if (pBattToElektromobilsNetz > 0 && pBattToSelfConsumptionElektroNetz > 0)
            {
                // Example: an E_NetzZuLast total of 3 and an E_PVInsNetz total of 1 scale each
                // battery's E_NetzZuLast by 2/3 to a total of 2. E_PVzuLast grows in proportion by
                // 1 in total, and E_PVInsNetz becomes 0.
                if (pBattToElektromobilsNetz > pBattToSelfConsumptionElektroNetz)
                {
                    foreach (var battery in batterySystems)
                    {
                        // Per-battery ports are scaled too, so each battery's own values add up to
                        // the totals written below.
                        battery.E_NetzZuLast.Value *= 1 - (pBattToSelfConsumptionElektroNetz / pBattToElektromobilsNetz);
                        battery.E_PVzuLast.Value *= 1 + (pBattToSelfConsumptionElektroNetz / pPVToElektroAutobattery);
                        battery.E_PVInsNetz.Value = 0;
                    }

                    pBattToElektromobilsNetz -= pBattToSelfConsumptionElektroNetz;
                    pPVToElektroAutobattery += pBattToSelfConsumptionElektroNetz;
                    pBattToSelfConsumptionElektroNetz = 0;
                }
                else
                {
                    // Here feed-in is the larger amount: it is cut by the E_NetzZuLast total, that
                    // amount moves into E_PVzuLast, and E_NetzZuLast is zeroed.
                    foreach (var battery in batterySystems)
                    {
                        battery.E_PVInsNetz.Value *= 1 - (pBattToElektromobilsNetz / pBattToSelfConsumptionElektroNetz);
                        battery.E_PVzuLast.Value *= 1 + (pBattToElektromobilsNetz / pPVToElektroAutobattery);
                        battery.E_NetzZuLast.Value = 0;
                    }

                    pBattToSelfConsumptionElektroNetz -= pBattToElektromobilsNetz;
                    pPVToElektroAutobattery += pBattToElektromobilsNetz;
                    pBattToElektromobilsNetz = 0;
                }
            }
            // Runs after the first netting, so it only offsets E_NetzZuBatterie against feed-in
            // left over from it, moving the offset amount into E_PVInBatterie.
            if (pBattToElektroAutoToNetz > 0 && pBattToSelfConsumptionElektroNetz > 0)
            {
                if (pBattToElektroAutoToNetz > pBattToSelfConsumptionElektroNetz)
                {
                    foreach (var battery in batterySystems)
                    {
                        battery.E_NetzZuBatterie.Value *= 1 - (pBattToSelfConsumptionElektroNetz / pBattToElektroAutoToNetz);
                        battery.E_PVInBatterie.Value *= 1 + (pBattToSelfConsumptionElektroNetz / pPVToSelfConsumptionElektroBatter);
                        battery.E_PVInsNetz.Value = 0;
                    }

                    pBattToElektroAutoToNetz -= pBattToSelfConsumptionElektroNetz;
                    pPVToSelfConsumptionElektroBatter += pBattToSelfConsumptionElektroNetz;
                    pBattToSelfConsumptionElektroNetz = 0;
                }
                else
                {
                    foreach (var battery in batterySystems)
                    {
                        battery.E_PVInsNetz.Value *= 1 - (pBattToElektroAutoToNetz / pBattToSelfConsumptionElektroNetz);
                        battery.E_PVInBatterie.Value *= 1 + (pBattToElektroAutoToNetz / pPVToSelfConsumptionElektroBatter);
                        battery.E_NetzZuBatterie.Value = 0;
                    }

                    pBattToSelfConsumptionElektroNetz -= pBattToElektroAutoToNetz;
                    pPVToSelfConsumptionElektroBatter += pBattToElektroAutoToNetz;
                    pBattToElektroAutoToNetz = 0;
                }
            }
            

            E_NetzZuLast.NewValue = pBattToElektromobilsNetz;
            E_BatterieZuLast.NewValue = batterySystems.Sum(x => x.E_BatterieZuLast.Value);
            var pBattToElektroNetz = batterySystems.Sum(x => x.E_BatterieZuNetz.Value);
            E_BatterieZuNetz.NewValue = pBattToElektroNetz;
            E_PVzuLast.NewValue = pPVToElektroAutobattery;
            E_NetzZuPV.NewValue = pPVToElektroNetz;
            E_PVInBatterie.NewValue = pPVToSelfConsumptionElektroBatter;
            E_PVInsNetz.NewValue = pBattToSelfConsumptionElektroNetz;
            E_NetzZuBatterie.NewValue = pBattToElektroAutoToNetz;
            // Self-consumption is PV to load plus PV to battery, as each battery system books it,
            // taken after the netting above moved feed-in into them.
            E_PVEigenverbrauch.NewValue = pPVToElektroAutobattery + pPVToSelfConsumptionElektroBatter;
            E_BatterieVerluste.NewValue = batterySystems.Sum(x => x.E_BatterieVerluste.Value);

            // Net grid energy over the step, divided by U_grid and the step size, gives a current
            // that is positive when feed-in (E_PVInsNetz, E_BatterieZuNetz) exceeds imports. For
            // example, feed-in of 2300 alone with U_grid 230 and step size 1 gives 10.
            I_grid.NewValue = -1.0 * (-pBattToSelfConsumptionElektroNetz
                            - pBattToElektroNetz
                            + pBattToElektromobilsNetz
                            + pBattToElektroAutoToNetz
                            + pPVToElektroNetz)
                            / U_grid.NewValue
                            / info.StepSize;

            // Only grid imports count toward the virtual load, averaged as power over the step.
            var pLastVirtuell = (pBattToElektromobilsNetz + pBattToElektroAutoToNetz + pPVToElektroNetz)
                                / info.StepSize;
            P_lastVirtuell.NewValue = pLastVirtuell;
            // Remaining feed-in after netting, expressed as a current at grid voltage.
            var i_pvVirtuell = pBattToSelfConsumptionElektroNetz / U_grid.NewValue / info.StepSize;
            I_pvVirtuell.NewValue = i_pvVirtuell;

            if (!IsElektroAuto.Value)
            {
                // Written only outside car mode, as the sum of each battery's InPMaxNext.
                OutPMaxNext.NewValue = batterySystems.Sum(x => x.InPMaxNext.NewValue);
            }

            // Replacing the record after success lets the next step start with no stored statuses.
            SimulationStati.Value = new Dictionary<string, SimulationStatus>();
            return SimulationStatus.Success;
        }
    }

}
