using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Lithium-ion battery bank: the SOC follows the charged and discharged energy, kept between
    /// 1 - DODmax and SOCmax, with losses on the internal resistance and self discharge. The cell
    /// voltage follows the active material (ActMatSwt: 0 LiFePO4, 1 LiMnNiOx, 2 LiNiCoAlOx,
    /// 3 NMC, 4 LiCoOx, 5 LiNiOx, 6 other).
    /// </summary>
    public class LiIonBatterie : Batterie
    {
        private static readonly double[] NominalCellVoltage = { 3.2, 3.7, 3.6, 3.7, 3.7, 3.6, 3.7 };

        public Parameter<int> ActMatSwt;
        public Parameter<double> SOCmax;

        public StateVariable<double> SOCValue;
        public StateVariable<bool> IsCarAvailable;

        public LiIonBatterie(string name) : this(name, null)
        {
        }

        public LiIonBatterie(string name, SimulationInfo info) : base(name, info)
        {
            ActMatSwt = new Parameter<int>(this, "ActMatSwt", Contexts.NumberOf, 0);
            SOCmax = new Parameter<double>(this, "SOC_max", Contexts.Factor0To1, 1);
            SOCValue = new StateVariable<double>(this, "SOCValue", info, Contexts.Factor0To1);
            IsCarAvailable = new StateVariable<bool>(this, "IsCarAvailable", info);
        }

        private int Cells => AnzahlZellenParallel.Value * AnzahlZellenSeriell.Value;

        private double CellVoltage => NominalCellVoltage[Math.Max(0, Math.Min(NominalCellVoltage.Length - 1, ActMatSwt.Value))];

        /// <summary>Energy content of the full bank in Ws.</summary>
        private double EnergyCapacity => CBatRated.Value * CellVoltage * Cells * Constants.SecondsPerHour;

        private double SocMin => 1 - DODmax.Value;

        /// <summary>Cycles the battery lasts at its depth of discharge DODmax.</summary>
        private double cyclesAtDodMax;

        /// <summary>
        /// Share of the cycle life that drawing this much SOC uses: the cycles at DODmax, each
        /// DODmax deep, make up the whole life (1).
        /// </summary>
        private double CycleLoad(double soc) => soc / Math.Max(DODmax.Value * cyclesAtDodMax, 1e-9);

        public override void Initialise()
        {
            base.Initialise();
            SOCValue.Value = SOCmax.Value;
            IsCarAvailable.Value = IsElektroAuto.Value;
            cyclesAtDodMax = new LinearInterpolation(ZyklenDOD.Value, ZyklenAnzahl.Value).GetLinearY(DODmax.Value);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (!PBatIn.NewValueAvailable)
                return SimulationStatus.Waiting;
            if (IsElektroAuto.Value && !InIsNowAvailable.NewValueAvailable)
                return SimulationStatus.Waiting;

            double dt = info.StepSize;
            double capacity = EnergyCapacity;
            bool available = !IsElektroAuto.Value || InIsNowAvailable.NewValue;
            double pBat = available ? PBatIn.NewValue : 0;

            // A car coming back has used the charge of its trip, as BleiBatterie books it: the SOC
            // drops from the minimum before leaving to the one after the trip.
            if (IsElektroAuto.Value && !IsCarAvailable.Value && available)
            {
                double trip = SocMinBeforeCarAbsence.Value - SocAfterCarAbsence.Value;
                SOCValue.Value = Math.Max(0, SOCValue.Value - trip);
                Zyklenbelastung.Value += CycleLoad(trip);
            }
            IsCarAvailable.Value = available;

            // Self discharge is given per month.
            double selfDischarge = available ? SOCValue.Value * Selbstentladung.Value * dt / (30 * 86400) : 0;

            // Current of one cell and its loss on the internal resistance.
            double cellCurrent = pBat / Math.Max(1, Cells) / CellVoltage;
            double lossPower = cellCurrent * cellCurrent * Ri.Value * Cells;

            double socChange;
            if (pBat >= 0)
            {
                double room = Math.Max(0, (SOCmax.Value - SOCValue.Value) * capacity);
                double stored = Math.Min(Math.Max(0, pBat - lossPower) * dt, room);
                pBat = stored > 0 ? stored / dt + lossPower : 0;
                socChange = stored / capacity;
            }
            else
            {
                double content = Math.Max(0, (SOCValue.Value - SocMin) * capacity);
                double drawn = Math.Min((-pBat + lossPower) * dt, content);
                pBat = drawn > 0 ? -Math.Max(0, drawn / dt - lossPower) : 0;
                socChange = -drawn / capacity;
            }

            SOCValue.Value = Math.Max(0, SOCValue.Value + socChange - selfDischarge);
            Zyklenbelastung.Value += CycleLoad(Math.Max(0, -socChange));

            E_AhVerluste.NewValue = lossPower * dt + selfDischarge * capacity;
            SOC.NewValue = SOCValue.Value;
            SOCOut.NewValue = SOCValue.Value;
            SOCOutOldValue.Value = SOCValue.Value;
            CBatOut.NewValue = CBatRated.Value;
            PBatOut.NewValue = pBat;
            OutU.NewValue = CellVoltage * AnzahlZellenSeriell.Value;
            OutPMaxNext.NewValue = Math.Max(0, (SOCValue.Value - SocMin) * capacity) / dt;

            return SimulationStatus.Success;
        }
    }
}
