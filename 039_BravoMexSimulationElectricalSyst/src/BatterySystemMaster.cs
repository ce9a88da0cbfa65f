/*
 * Splits a household's PV power, load and optional car-charging power among the child
 * BatterySystem components in proportion to their nominal capacity P_Nenn, steps each child, and
 * adds up their energy flows into grid-side outputs. Initialise must run first: it collects the
 * children and the capacity sum that SimulateTimeStep divides by. In a step, the car-related
 * outputs are produced before the PV and grid inputs are checked, and the energy sums and grid
 * current are written only after every child reports it is ready. The capacity sum is shared state
 * and is recomputed in each electric-car step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utils;
using BravoMex.Infrastructure;
using BravoMex.Simulation;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Master of all
    /// </summary>
    public class BatterySystemMaster : Component
    {

        #region Ports
        /// <summary>
        /// Switches on the car path: the master waits for each child's InIsNowAvailable, publishes
        /// P_battInfoForDCBattery, and shares power only among children that report availability.
        /// OutPMaxNext is left unwritten in this mode.
        /// </summary>
        public Parameter<bool> IsElektroAuto;

        /// <summary>
        /// Parameter, ist True, wenn das ElektroAuto entweder direkt DC-gekoppelt ist und/oder vereine weitere externe Batteriespeicher (IsExternalBatteryStorageDCCoupled, IsExternalBatteryStorageAC) hat.
        /// </summary>
        public Parameter<bool> IsCarAndHasExternalBatteryStorage;

        /// <summary>
        /// Passed unchanged to each child's GetPBattDcForNextStep and SimulateTimeStep; the master
        /// does not read it itself.
        /// </summary>
        public Parameter<bool> IsExternalBatteryStorageDCCoupled;

        /// <summary>
        /// Spannung am PV-Anschluss
        /// </summary>
        public Port<double> U_pv;

        /// <summary>
        /// Strom von PV-Anlage
        /// </summary>
        public Port<double> I_pv;

        /// <summary>
        /// Last im Haushalt
        /// </summary>
        public Port<double> P_load;

        /// <summary>
        /// Spannung im Netz
        /// </summary>
        public Port<double> U_grid;

        /// <summary>
        /// Stromausgabe Richtung Netz, negativ bei Ladung, positiv bei Entladung der Batterie
        /// </summary>
        public Port<double> I_grid;

        /// <summary>
        /// Grid-side values worked out from the children's energies at the end of a step rather
        /// than measured directly.
        /// </summary>
        public Port<double> I_pvVirtuell;
        public Port<double> P_lastVirtuell;

        /// <summary>
        /// Gibt eine Batterieladeleistung voh der PV- weg an das DC gekoppelte Auto weg.
        /// </summary>
        public Port<double> P_battInfoForDCBattery;

        /// <summary>
        /// Sum of the children's InPMaxNext, written only when IsElektroAuto is false.
        /// </summary>
        public AveragePort OutPMaxNext;

        /// <summary>
        /// Read as OldValue, so the master uses the value from the previous step. It takes effect
        /// only when IsCarAndHasExternalBatteryStorage is true.
        /// </summary>
        public Port<double> InPBattNextExternalBatterySystem;

        #region Energiesummationen für die einzelnen Komponenten

        /// <summary>
        /// Each port holds the sum of the same-named energy of all children for the current step.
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
        #endregion

        #endregion

        /// <summary>
        /// Filled in Initialise. Only subcomponents whose runtime type is exactly BatterySystem are
        /// added; subclasses are skipped.
        /// </summary>
        private List<BatterySystem> _children;


        /// <summary>
        /// Divisor for each child's share. It is set in Initialise over all children and recomputed
        /// in each step when IsElektroAuto is true.
        /// </summary>
        private double _stationaryBatteriesNominalCapacitySum;

        /// <summary>
        /// IsElektroAuto and U_pv are registered with string literals rather than nameof, so
        /// renaming those fields does not rename them.
        /// </summary>
        public BatterySystemMaster(string name, SimulationInfo info) : base(name, info)
        {
            #region Ports and Parameters

            IsElektroAuto = new Parameter<bool>(this, "IsElektroAuto", Contexts.YesNo);

            IsCarAndHasExternalBatteryStorage =
                new Parameter<bool>(this, "IsCarAndHasExternalBatteryStorage", Contexts.YesNo);

            IsExternalBatteryStorageDCCoupled =
                new Parameter<bool>(this, "IsExternalBatteryStorageDCCoupled", Contexts.YesNo);

            U_pv = new Port<double>(this, "U_pv", info, Contexts.Voltage, PortClassification.Input);

            I_pv = new Port<double>(this, nameof(I_pv), info, Contexts.Current, PortClassification.Input);

            P_load = new Port<double>(this, nameof(P_load), info, Contexts.Power, PortClassification.Input);

            U_grid = new Port<double>(this, nameof(U_grid), info, Contexts.Voltage, PortClassification.Input);

            InPBattNextExternalBatterySystem = new Port<double>(this, nameof(InPBattNextExternalBatterySystem), info,
                Contexts.Power, PortClassification.Input);

            I_grid = new Port<double>(this, nameof(I_grid), info, Contexts.Current, PortClassification.Output);

            I_pvVirtuell = new Port<double>(this, nameof(I_pvVirtuell),
                info, Contexts.Current, PortClassification.Output);
            P_lastVirtuell = new Port<double>(this, nameof(P_lastVirtuell),
                info, Contexts.Power, PortClassification.Output);

            P_battInfoForDCBattery = new Port<double>(this, nameof(P_battInfoForDCBattery),
                info, Contexts.Power, PortClassification.Output);


            OutPMaxNext = new AveragePort(name: nameof(OutPMaxNext), component: this, info: info,
                context: Contexts.Power, classification: PortClassification.Output);

            #region Energiesummationenteile
            E_NetzZuLast =
                new SumPort(this, nameof(E_NetzZuLast), info, Contexts.Energy, PortClassification.Output);

            E_NetzZuBatterie =
                new SumPort(this, nameof(E_NetzZuBatterie), info, Contexts.Energy, PortClassification.Output);

            E_NetzZuPV =
                new SumPort(this, nameof(E_NetzZuPV), info, Contexts.Energy, PortClassification.Output);

            E_BatterieZuLast =
                new SumPort(this, nameof(E_BatterieZuLast), info, Contexts.Energy, PortClassification.Output);

            E_BatterieZuNetz =
                new SumPort(this, nameof(E_BatterieZuNetz), info, Contexts.Energy, PortClassification.Output);

            E_PVzuLast =
                new SumPort(this, nameof(E_PVzuLast), info, Contexts.Energy, PortClassification.Output);

            E_PVInBatterie =
                new SumPort(this, nameof(E_PVInBatterie), info, Contexts.Energy, PortClassification.Output);

            E_PVInsNetz =
                new SumPort(this, nameof(E_PVInsNetz), info, Contexts.Energy, PortClassification.Output);

            E_PVEigenverbrauch =
                new SumPort(this, nameof(E_PVEigenverbrauch), info, Contexts.Energy, PortClassification.Output);

            E_BatterieVerluste =
                new SumPort(this, nameof(E_BatterieVerluste), info, Contexts.Energy, PortClassification.Output);
            #endregion
            #endregion
        }

        protected override void Initialise()
        {
            base.Initialise();
            // Rebuilt on each call, so children are never listed twice.
            _children = new List<BatterySystem>();
            foreach (var bs in SubComponents)
            {
                if (bs.GetType() == typeof(BatterySystem))
                {
                    var batterySystem = (BatterySystem)bs;
                    // Children are initialised here so that P_Nenn can be read for the sum below.
                    batterySystem.Initialise();
                    _children.Add(batterySystem);
                }
            }

            _stationaryBatteriesNominalCapacitySum = _children.Sum(a => a.P_Nenn.Value);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize,
            ref double? requestedNextStepSize)
        {
            // Stays 0 unless there is an electric car with an external storage. It is then split
            // among the children like the PV power.
            var pDCIP = 0d;

            if (IsElektroAuto.Value)
            {
                // Nothing can be worked out for the car until each child has received its
                // availability flag for this step.
                if (_children.Any(a => !a.InIsNowAvailable.NewValueAvailable))
                    return SimulationStatus.WaitForUpdatedInputPorts;

                if (IsCarAndHasExternalBatteryStorage.Value)
                {
                    pDCIP = InPBattNextExternalBatterySystem.OldValue;
                }
                // The guard keeps a repeated call within the same step from recomputing the value.
                // The output is published before the PV and grid inputs are checked, so other
                // components can use it while this master is still waiting.
                if (!P_battInfoForDCBattery.NewValueAvailable)
                {
                    P_battInfoForDCBattery.NewValue = _children.Sum(a =>
                        a.GetPBattDcForNextStep(IsCarAndHasExternalBatteryStorage.Value,
                            IsExternalBatteryStorageDCCoupled.Value, info.SimulationTime, pDCIP));
                }
            }

            // Wenn nicht alle Eingänge in diesem Subsystem bereit sind, muss auch gewartet werden
            if (!U_pv.NewValueAvailable || !I_pv.NewValueAvailable ||
                !P_load.NewValueAvailable || !U_grid.NewValueAvailable)
                return SimulationStatus.WaitForUpdatedInputPorts;

            // Runs only after all inputs are present, so each child restores its charging-time sum
            // once per completed input set.
            _children.ForEach(a => { a.SetSummeLadezeitFromStatevariable(); }); 

            var p_last = P_load.NewValue;

            var p_pv = U_pv.NewValue * I_pv.NewValue;

            var parallelPvSystems = false;
            if (IsElektroAuto.Value)
            {
                foreach (var child in _children)
                {
                    if (!child.InIsNowAvailable.NewValueAvailable)
                        return SimulationStatus.WaitForUpdatedInputPorts;
                }

                // If no child reports availability, the power is still shared among all children
                // as if they were parallel PV systems. Example: two children with availability
                // false, false give parallelPvSystems true, and both count in the capacity sum.
                parallelPvSystems = IsElektroAuto.Value && _children.All(a => !a.InIsNowAvailable.NewValue);

                // Children that are unavailable and not in parallel mode contribute 0. When every
                // flag is false, parallel mode applies and all capacities count, so with children
                // present the sum is not left at 0.
                _stationaryBatteriesNominalCapacitySum = _children.Sum(a =>
                    a.InIsNowAvailable.NewValue || parallelPvSystems ? a.P_Nenn.Value : 0d);
            }

            var statusList = new List<SimulationStatus>();

            foreach (var child in _children)
            {
                // Without an electric car, each child always gets its share. With a car, it gets
                // one only in parallel mode, or when it is available and the capacity sum is
                // positive.
                var isInputAvaiable =
                    !IsElektroAuto.Value || parallelPvSystems ||
                    (child.InIsNowAvailable.NewValue && _stationaryBatteriesNominalCapacitySum > 0d);

                // Example: capacities 5 and 15 give factors 0.25 and 0.75, so p_pv = 4000 is split
                // into 1000 and 3000. If the sum is 0, factor is not finite, but the conditionals
                // below then give 0 instead of using it.
                var factor = child.P_Nenn.Value / _stationaryBatteriesNominalCapacitySum;
                
                var pPVSlot = isInputAvaiable ? p_pv * factor : 0d;
                var pLastSlot = isInputAvaiable ? p_last * factor : 0d;
                var pCarLadungInBatterySlot =
                    isInputAvaiable ? pDCIP * factor : 0d;


                var status = child.SimulateTimeStep(IsElektroAuto.Value, IsCarAndHasExternalBatteryStorage.Value,
                    IsExternalBatteryStorageDCCoupled.Value, pPVSlot, pLastSlot, pCarLadungInBatterySlot,
                    info.SimulationTime, info.StepSize);
                statusList.Add(status);

            }
            // One child that is not ready puts the whole master back into waiting, so the energy
            // sums are written only once every child has finished the step.
            if (statusList.Contains(SimulationStatus.AbortStepNoOutputPortupdateSetStateVariable) ||
                statusList.Contains(SimulationStatus.WaitForUpdatedInputPorts))
                return SimulationStatus.WaitForUpdatedInputPorts;

            var e_NetzZuLast = _children.Sum(a => a.E_NetzZuLast.Value);
            E_NetzZuLast.NewValue = e_NetzZuLast;
            E_BatterieZuLast.NewValue = _children.Sum(a => a.E_BatterieZuLast.Value);
            var eBatterieZuNetz = _children.Sum(a => a.E_BatterieZuNetz.Value);
            E_BatterieZuNetz.NewValue = eBatterieZuNetz;
            E_PVzuLast.NewValue = _children.Sum(a => a.E_PVzuLast.Value);
            // ePvInNetz holds the children's E_NetzZuPV total, and ePvInsNetz below holds
            // E_PVInsNetz. The formulas after this use both.
            var ePvInNetz = _children.Sum(a => a.E_NetzZuPV.Value);
            E_NetzZuPV.NewValue = ePvInNetz;
            E_PVInBatterie.NewValue = _children.Sum(a => a.E_PVInBatterie.Value);
            var ePvInsNetz = _children.Sum(a => a.E_PVInsNetz.Value);
            E_PVInsNetz.NewValue = ePvInsNetz;
            var eNetzZuBatterie = _children.Sum(a => a.E_NetzZuBatterie.Value);
            E_NetzZuBatterie.NewValue = eNetzZuBatterie;
            E_PVEigenverbrauch.NewValue = _children.Sum(a => a.E_PVEigenverbrauch.Value);
            E_BatterieVerluste.NewValue = _children.Sum(a => a.E_BatterieVerluste.Value);


            // Exports to the grid (PV and battery) minus imports from the grid (to load, battery
            // and PV), divided by grid voltage and step size. Example: 500 out, 200 in, U_grid
            // 230, step 1 gives about 1.30 A, positive when the household exports.
            I_grid.NewValue = -1d * (-ePvInsNetz - eBatterieZuNetz + e_NetzZuLast + eNetzZuBatterie + ePvInNetz) / U_grid.NewValue / info.StepSize;
            // Grid energy drawn in this step turned into an average power over the step.
            var pLast = (e_NetzZuLast + eNetzZuBatterie + ePvInNetz) / info.StepSize;
            P_lastVirtuell.NewValue = pLast;
            // Dividing by both U_grid and StepSize turns the exported PV energy into a current.
            var pPvEntnommen = ePvInsNetz / U_grid.NewValue / info.StepSize;
            I_pvVirtuell.NewValue = pPvEntnommen;

            if (!IsElektroAuto.Value)
            {
                OutPMaxNext.NewValue = _children.Sum(a => a.InPMaxNext.NewValue);
            }
            
            return SimulationStatus.Ready;
        }
    }
}
