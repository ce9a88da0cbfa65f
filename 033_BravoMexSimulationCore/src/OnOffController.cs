/*
 * Two-point controller whose switching thresholds follow a time schedule: ZeitReihe gives times in
 * seconds, and each entry has a lower and an upper threshold. Initialise checks that the three
 * arrays have equal length and resets aktuellerIndex, which SimulateTimeStep only moves forward as
 * simulation time advances. Each step selects the thresholds in force, switches on below the lower
 * one and off above the upper one, and writes the state to OnOffOut.
 */
using System;
using BravoMex.Simulation.Core;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Diese Komponente weist einer anzuwählenden Quelle oder Senke einen der beiden angegebenen Schwellwerte zu
    /// </summary>
    public class OnOffController : Component
    {
        /// <summary>
        /// The forward-only scan treats these times as ascending.
        /// </summary>
        public ParameterArray<double> ZeitReihe;//in sekunden
        public ParameterArray<double> UntereSchwelle;
        public ParameterArray<double> ObereSchwelle;
        /// <summary>
        /// Persists between steps as the index of the last schedule point reached, so each step
        /// only scans forward from it.
        /// </summary>
        public StateVariable<int> aktuellerIndex;
        /// <summary>
        /// Holds the switch state between steps, which makes the thresholds act as a hysteresis
        /// band.
        /// </summary>
        public StateVariable<bool> Ein;
        public Port<double> Regelgroesse;
        public Port<bool> OnOffOut;

        public OnOffController(string name, SimulationInfo info) : base(name, info)
        {
            this.ZeitReihe = new ParameterArray<double>(this, "ZeitReihe", Contexts.Time);
            this.UntereSchwelle = new ParameterArray<double>(this, "UntereSchwelle", Contexts.Temperature);
            this.ObereSchwelle = new ParameterArray<double>(this, "ObereSchwelle", Contexts.Temperature);
            this.aktuellerIndex = new StateVariable<int>(this, "aktuellerIndex", info);
            this.Ein = new StateVariable<bool>(this, "Ein", info);
            this.Regelgroesse = new Port<double>(this, "Regelgroesse", info, PortClassification.Input);
            this.OnOffOut = new Port<bool>(this, "OnOffOut", info, PortClassification.Output);
        }


        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            double stepStart = this.info.SimulationTime;//Mindestzeiteinheit in der die Simulation läuft (aktuelle Simluationszeit)
            if (!this.Regelgroesse.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }
            double regelGroesse = this.Regelgroesse.NewValue;
            double aktueUSch;
            double aktueObSch;
            //Durchlaufe Schallter-Schwellenwertvektor

            if (stepStart < this.ZeitReihe[0])
            {
                // Before the first time point, the first thresholds apply.
                aktueUSch = this.UntereSchwelle[0];
                aktueObSch = this.ObereSchwelle[0];
            }
            else if ((stepStart >= this.ZeitReihe[this.ZeitReihe.Value.Length - 1]) 
                || this.aktuellerIndex.Value + 1 == this.ZeitReihe.Value.Length)
            {
                // At or after the last time point, or once the index has reached the last entry,
                // the last thresholds apply.
                aktueUSch = this.UntereSchwelle[this.ZeitReihe.Value.Length - 1];
                aktueObSch = this.ObereSchwelle[this.ZeitReihe.Value.Length - 1];
            }
            else
            {
                // Advances while the next time point is at or before stepStart, so a step that
                // starts at a time point uses that point's entry, as the last point does above.
                while ((this.aktuellerIndex.Value + 1 != this.ZeitReihe.Value.Length) && (this.ZeitReihe[this.aktuellerIndex.Value + 1] <= stepStart))
                {
                    // With ZeitReihe {0, 3600, 7200} and a time of 5000, the index moves from 0 to
                    // 1 and stops because 7200 > 5000.
                    this.aktuellerIndex.Value++;
                }

                aktueUSch = this.UntereSchwelle[this.aktuellerIndex.Value];
                aktueObSch = this.ObereSchwelle[this.aktuellerIndex.Value];
            }

            // With thresholds 40 and 60: a value of 35 switches on, 50 keeps it on, and 61
            // switches off; values between the thresholds never change the state.
            if (!this.Ein.Value && regelGroesse < aktueUSch)
            {
                this.Ein.Value = true;
            }
            else if ((this.Ein.Value && regelGroesse > aktueObSch))
            {
                this.Ein.Value = false;
            }
            this.OnOffOut.NewValue = this.Ein.Value;
            return SimulationStatus.Success;
        }


        public override void Initialise()
        {
            base.Initialise();
            // Unequal lengths would let the threshold lookups index past the end of a shorter
            // array.
            if ((this.ZeitReihe.Value.Length != this.UntereSchwelle.Value.Length) || 
                (this.ZeitReihe.Value.Length != this.ObereSchwelle.Value.Length))
            {
                throw new Exception("OnOff-Komponente: Länge von Zeitreihe sowie oberen und unteren Schaltschwellen müssen gleich sein. " +
                                    "Name der Komponente:" + this.Name);
            }
            // Resetting the index lets a new run scan the schedule from its start.
            this.aktuellerIndex.Value = 0;
        }


    }
}
