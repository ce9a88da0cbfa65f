/*
 * Decides which battery-saving level applies for a given time of day in seconds and a state of
 * charge, using two time windows and two SOC thresholds set through public fields. Check tests
 * level 2 before level 1, returns the first level whose window and threshold both match, and
 * otherwise reports no saving.
 */
namespace BravoMex.Simulation.ElectricalSystems {
    using BravoMex.Simulation;

    public class BatterieschonbetriebPruefung {

        public int StartSB1;
        public int StopSB1;
        public int StartSB2;
        public int StopSB2;
        public double SchwelleSB1;
        public double SchwelleSB2;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Batterieschonbetrieb Check(double timeOffDayInSeconds, double soc) {
            // Stufe2, the deeper level, is tested first, so it wins wherever both levels apply.
            if (SchwelleSB1 > SchwelleSB2) {
                // A time counts as inside the window when it is before Stop or after Start, so the
                // window can span midnight: with StartSB2 72000 and StopSB2 21600, 3600 matches
                // but 43200 does not. The SOC must be strictly below the threshold.
                if ((timeOffDayInSeconds < StopSB2 || timeOffDayInSeconds > StartSB2) &&
                    soc < SchwelleSB2) {
                    return Batterieschonbetrieb.Stufe2;
                }

                if ((timeOffDayInSeconds < StopSB1 || timeOffDayInSeconds > StartSB1) &&
                    soc < SchwelleSB1) {
                    return Batterieschonbetrieb.Stufe1;
                }
            } else {
                if ((timeOffDayInSeconds < StopSB2 || timeOffDayInSeconds > StartSB2) &&
                    soc < SchwelleSB2) {
                    return Batterieschonbetrieb.Stufe2;
                }

                if ((timeOffDayInSeconds < StopSB1 || timeOffDayInSeconds > StartSB1) &&
                    soc < SchwelleSB1) {
                    return Batterieschonbetrieb.Stufe1;
                }
            }

            return Batterieschonbetrieb.KeinSchonbetreib;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BatterieschonbetriebPruefung() {
        }
    }
}
