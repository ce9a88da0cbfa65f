/*
 * Solves a cable harness of parallel lines fed from one input voltage by fixed-point iteration
 * within a time step. Case 0 reads InU0 and seeds each line's voltage. Each later round reads all
 * line currents, recomputes the line voltages from their own Rp and shared Rs sections, records
 * the loss energy and compares the voltages with the previous round. After at least two rounds,
 * and once all voltages agree within the tolerance, the summed current goes to OutI0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    // Dieses Bauteil ist eine Vereinfachung, dass weniger Rechenleistung braucht. Eine Vorbedingung ist, dass die Iteration nur im DC möglich ist.
    // Dieses Bauteil ist ein Stromkreisverteiler mit N parallelen Leitungen, verbunden mit einem Bauteilausgang. Von der Netzseite sieht er in etwa so aus:
    // ____Rp2___Rs2___Rs1__
    //              |       |
    //  ____Rp3___Rs3___ __|
    //              |  |    |
    // ____Rp4___Rs4___  __|
    //                 |    |
    // _____Rp1________|_____|_______
    /// </summary>
    public class KabelbaumR : Component
    {
        /// <summary>
        /// Holds the subcomponents whose runtime type is exactly LeitungR, in SubComponents order,
        /// and that order decides which Rs sections a line shares.
        /// </summary>
        private List<LeitungR> Leitungen = new List<LeitungR>();
        public Port<double> InU0, OutI0;
        public SumPort Ever;
        /// <summary>
        /// Despite its name, oldI holds each line's voltage from the current round, and newI holds
        /// those of the round before.
        /// </summary>
        double[] oldI;
        double[] newI;
        double[] i;
        double newU0, I, rges;
        double deltaU0 = 0.002;
        /// <summary>
        /// Forces a second round after seeding, so the test never passes against voltages left over
        /// from the previous time step.
        /// </summary>
        bool first;
        
        public KabelbaumR(string name, SimulationInfo info)
            : base(name, info)
        {
            InU0 = new Port<double>(this, "InU0", info, Contexts.Voltage, PortClassification.Input);
            OutI0 = new Port<double>(this, "OutI0", info, Contexts.Current, PortClassification.Output);
            Ever = new SumPort(this, "Ever_L", info, Contexts.Energy, PortClassification.Output);
        }

        /// <summary>
        /// For each line i the voltage is newU0 plus Rp of line i times its current, plus, for
        /// every j, the sum of Rs over indices below min(i, j) times the current of line j. The
        /// line currents are also summed into I.
        /// </summary>
        void calcIterateValues()
        {
            for (int i = 0; i < Leitungen.Count; i++)
            {
                oldI[i] = newU0 + (Leitungen[i].Rp.Value * this.i[i]);                
                for (int j = 0; j < Leitungen.Count; j++)
                {
                    double newRs = 0;
                    for (int k = 0; k < Math.Min(i, j); k++)
                    {
                        newRs += Leitungen[k].Rs.Value;
                    }   
                    oldI[i] += newRs * this.i[j];
                }
                
            }
            I = 0;
            for (int i = 0; i < Leitungen.Count; i++)
            {
                I += this.i[i];
            }
        }

        void calcRges()
        {
            rges = 0;
            for (int i = 0; i < Leitungen.Count; i++)
            {
                rges += Math.Pow(this.i[i], 2 ) * (Leitungen[i].Rs.Value + Leitungen[i].Rp.Value);
            }
            // The power, summed over both resistors of each line, is multiplied by the step size
            // to give energy; it is overwritten every round, so the last round's value stands.
            Ever.NewValue = rges * info.StepSize;
        }

        bool solve()
        {
            bool done = true;
            double relVal;
            for (int i = 0; i < oldI.Length; i++)
            {
                // For 12.02 after 12.0 the ratio is about 0.0017 and passes; a zero voltage gives
                // NaN or infinity, which fails.
                relVal = Math.Abs((oldI[i] - newI[i]) / oldI[i]);
                done = done && (relVal < deltaU0);
            }
            return done;
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus r = SimulationStatus.Waiting;
            switch (loop)
            {
                case 0:
                    if (InU0.NewValueAvailable)
                    {
                        newU0 = InU0.NewValue;                        
                        for (int i = 0; i < Leitungen.Count; i++)
                        {
                            Leitungen[i].OutU.SetIterationStartValue(newU0);
                        }
                        first = true;
                        loop++;
                        r = SimulationStatus.RequestIteration;
                    }
                    break;
                case 1:
                    // Daten aufsammeln
                    if (Leitungen.All(x => (x.InI.NewValueAvailable)))
                    {
                        
                        for (int i = 0; i < Leitungen.Count; i++)
                        {
                            this.i[i] = Leitungen[i].InI.NewValue;
                            // Saves the previous round's voltages before calcIterateValues
                            // overwrites oldI.
                            newI[i] = oldI[i];
                        }
                        
                        calcIterateValues();
                        calcRges();

                        // Prüfung auf Genauigkeit
                        bool check = solve();

                        // Ausgabewert für die Leitungen aktualisieren
                        for (int i = 0; i < Leitungen.Count; i++)
                        {
                            Leitungen[i].OutU.NewValue = oldI[i];
                        }

                        if (check && !first)
                        {
                            OutI0.NewValue = I;
                            loop = 0;
                            r = SimulationStatus.EndIterationProcessAndSuccess;
                        }
                        else
                        {
                            // Otherwise the loop stays in case 1 and returns Step until the
                            // voltages settle.
                            first = false;
                            loop = 1;
                            r = SimulationStatus.Step;
                        }
                    }
                    break;
            }
            return r;
        }

        public override void Initialise()
        {
            base.Initialise();
            
            foreach (SubComponent comp in this.SubComponents)
            {
                if (comp.GetType() == typeof(LeitungR))
                {
                    Leitungen.Add((LeitungR)comp);
                }
            }
            // The arrays are sized only after the lines are collected, so Initialise must run
            // before SimulateTimeStep.
            oldI = new double[Leitungen.Count];
            newI = new double[Leitungen.Count];
            i = new double[Leitungen.Count];
            first = true;
        }  
    }
}
