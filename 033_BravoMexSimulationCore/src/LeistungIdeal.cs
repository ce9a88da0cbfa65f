/*
 * Models two grid consumers driven by the simulation's time-step loop. UeberschussVerbraucher
 * computes power from the PV-minus-load current and the grid voltage, keeps part of that power for
 * itself, passes the remaining current on as OutI and books the retained energy to E.
 * VerbraucherZeitreiheP reads a power series with its own time stamps, averages the power over the
 * current step and turns it into a current using the input voltage. Both return Waiting until
 * their inputs carry new values. The time-series consumer also shortens steps or suggests the next
 * step size so that steps line up with the series stamps, starting from an index that Initialise
 * places at the start time.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public class UeberschussVerbraucher : Component
    {
        public Port<double> OutI;
        public Port<double> InIPvMinusLast;
        public Port<double> InUGrid;
        public SumPort E;
        /// <summary>
        /// RequiredPower (default 100) is the power the consumer keeps before any surplus is passed
        /// on, and MinimalPower (default 10) is the threshold for dynamic mode.
        /// </summary>
        public Parameter<double> RequiredPower;
        public Parameter<bool> IsDynamic;
        public Parameter<double> MinimalPower;

        public UeberschussVerbraucher(string name, SimulationInfo info)
            : base(name, info)
        {
            MinimalPower = new Parameter<double>(this, "MinimalPower", Contexts.Power, 10);
            RequiredPower = new Parameter<double>(this, "RequiredPower", Contexts.Power, 100);
            IsDynamic = new Parameter<bool>(this, "IsDynamic", Contexts.YesNo, true);

            InIPvMinusLast = new Port<double>(this, "InIPvMinusLast", info, Contexts.Current, PortClassification.Input);
            InUGrid = new Port<double>(this, "InUGrid", info, Contexts.Voltage, PortClassification.Input);
            OutI = new Port<double>(this, "OutI", info, Contexts.Current, PortClassification.Output);
            E = new SumPort(this, "E", info, Contexts.Energy, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            
            // Both the current and the voltage of this step are needed, so until either arrives
            // the scheduler is told to call again.
            if (InIPvMinusLast.NewValueAvailable == false || InUGrid.NewValueAvailable == false)
            {
               return SimulationStatus.Waiting;
            }

            // Available power is current times voltage; for example 5 A at 230 V gives 1150 W.
            double leistung = InIPvMinusLast.NewValue * InUGrid.NewValue;

            // Static mode: with at least RequiredPower available, the consumer takes exactly that
            // amount and passes on the remaining current; with less, it takes nothing and passes
            // the whole input current.
            if (IsDynamic.Value == false)
            {
                if(leistung >= RequiredPower.Value)
                {
                    // Example: 1150 W with RequiredPower 100 at 230 V gives (1150 - 100) / 230 ≈
                    // 4.57 A passed on.
                    OutI.NewValue = (leistung - RequiredPower.Value) / InUGrid.NewValue;
                }
                else
                {
                    OutI.NewValue = InIPvMinusLast.NewValue;
                }
            }
            else if (leistung >= MinimalPower.Value)
            {
                if(leistung <= RequiredPower.Value)
                {
                    
                    OutI.NewValue = 0 / InUGrid.NewValue;
                }
                else
                {
                    OutI.NewValue = (leistung - RequiredPower.Value) / InUGrid.NewValue;
                }
            }
            else
            {
                // Below MinimalPower the input current passes through unchanged, so E is zero for
                // this step.
                OutI.NewValue = InIPvMinusLast.NewValue;
            }


            // Retained energy is the removed current times voltage times step length; for example,
            // passing 4.57 A of 5 A at 230 V over 60 s gives about 100 W × 60 s = 6000.
            E.NewValue = -(OutI.NewValue - InIPvMinusLast.NewValue) * InUGrid.NewValue * info.StepSize;

            return SimulationStatus.Success;

        }
    }

    public class VerbraucherZeitreiheP : Component
    {
        /// <summary>
        /// Spacing between the first two time stamps, set in Initialise and compared against the
        /// length of the first step.
        /// </summary>
        private double zeitSchritt;
        public ParameterArray<double> ZeitReihe;
        
        public ParameterArray<double> verbrauch;
        public Port<double> InU;
        public Port<double> OutI;
        public SumPort E;
        public AveragePort P;
        /// <summary>
        /// Index of the series entry in force at the step start; it is kept as a state variable and
        /// moves forward as steps pass stamps.
        /// </summary>
        public StateVariable<int> aktuellerIndex;

        public VerbraucherZeitreiheP(string name, SimulationInfo info)
            : base(name, info)
        {
            ZeitReihe = new ParameterArray<double>(this, "ZeitReihe", Contexts.Time);
            verbrauch = new ParameterArray<double>(this, "Verbrauch", Contexts.Power);
            aktuellerIndex = new StateVariable<int>(this, "aktuelleIndex", info);

            InU = new Port<double>(this, "U", info, Contexts.Voltage, PortClassification.Input);
            OutI = new Port<double>(this, "I", info, Contexts.Current, PortClassification.Output);
            E = new SumPort(this, "E", info, Contexts.Energy, PortClassification.Output);
            P = new AveragePort(this, "P", info, Contexts.Power, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if(InU.NewValueAvailable == false)
            {
                return SimulationStatus.Waiting;
            }
            
            double spannung = InU.NewValue;
            int startIndex = aktuellerIndex.Value;
            double leistung;

            double startZeit = info.SimulationTime;
            double endZeit = info.SimulationTime + info.StepSize;

            // A step that lies wholly before the first stamp draws no power.
            if(startZeit < ZeitReihe[0] && endZeit <= ZeitReihe[0])
            {
                leistung = 0;
            }
            else
            {
                // Moves the index to the last stamp lying before the step's end.
                while((aktuellerIndex.Value +1) < ZeitReihe.Value.Length && ZeitReihe[aktuellerIndex.Value + 1] < endZeit)
                {
                    aktuellerIndex.Value++;
                }
                // No stamp was passed, so the step lies inside one interval and uses that entry
                // directly.
                if(startIndex == aktuellerIndex.Value)
                {
                    leistung = verbrauch[aktuellerIndex.Value];
                }
                else
                {
                    // Time-weighted average over the step: the part before the next stamp, any
                    // full intervals in between, and the part after the last passed stamp, divided
                    // by the step length. Example: stamps 0 and 60 with 100 W and 200 W over a
                    // step from 30 to 90 gives (100·30 + 200·30)/60 = 150 W.
                    leistung = verbrauch[startIndex] * System.Math.Abs(ZeitReihe[startIndex + 1] - startZeit);
                    for(int i = startIndex + 1; i < aktuellerIndex.Value; i++)
                    {
                        leistung += verbrauch[i] * System.Math.Abs(ZeitReihe[i + 1] - ZeitReihe[i]);
                    }
                    leistung += verbrauch[aktuellerIndex.Value] * System.Math.Abs(endZeit - ZeitReihe[aktuellerIndex.Value]);
                    leistung /= info.StepSize;
                }
            }
            // If the step covers more than two samples, or the first step exceeds the series
            // spacing, the index is restored and the step shortened to end at the next time stamp
            // after its start.
            if((aktuellerIndex.Value > (startIndex + 1)) || info.SimulationTime == info.StartTime && info.StepSize > zeitSchritt)
            {
                // The index is reset because the rejected step is repeated, shorter, from the same
                // start.
                aktuellerIndex.Value = startIndex;
                // If the next stamp is not after the start (the start sits exactly on it), the
                // step is cut to the stamp after that one.
                requestedStepSize = (ZeitReihe[startIndex + 1] > startZeit ? ZeitReihe[startIndex + 1] : ZeitReihe[startIndex + 2]) - startZeit;
                return SimulationStatus.RequestTimeStepReduction;
            }

            // Example: 150 W at 230 V gives about 0.65 A.
            double strom = leistung / spannung;
            OutI.NewValue = strom;
            P.NewValue = leistung;
            E.NewValue = leistung * info.StepSize;
            // Suggests the spacing of the following interval as the next step size, when the
            // series has that interval.
            if((startIndex + 2) < ZeitReihe.Value.Length)
            {
                requestedNextStepSize = ZeitReihe[startIndex + 2] - ZeitReihe[startIndex + 1];
            }
            return SimulationStatus.Success;
        }
        public override void Initialise()
        {
            base.Initialise();
            // At least two stamps are needed here.
            zeitSchritt = ZeitReihe[1] - ZeitReihe[0];
            int index = 0;
            // Places the index on the last stamp at or before the start time, or on 0 if the
            // series starts later.
            while((index + 1) < ZeitReihe.Value.Length && ZeitReihe[index + 1] <= info.StartTime)
            {
                index++;
            }
            aktuellerIndex.Value = index;
        }
    }
}
