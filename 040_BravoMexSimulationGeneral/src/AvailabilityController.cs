/*
 * Derives an on/off state and the time of the next change from a table of switch times and flags.
 * Initialise pairs each Zeit entry with its OnOff flag and estimates the spacing between entries.
 * Each step wraps times beyond the table back into it and finds the entry in force. It then
 * searches forward, and if needed from the start, for the opposite flag to report when the state
 * next switches.
 */
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Zeitbasierte Vorgabe der Verfügbarkeit (An/Aus).
    /// </summary>
    public class AvailabilityController : BravoMex.Simulation.Component
    {
        /// <summary>
        /// Zeitliche Werte.
        /// </summary>
        public ParameterArray<double> Zeit;

        /// <summary>
        /// On-Off Werte.
        /// </summary>
        public ParameterArray<bool> OnOff;

        /// <summary>
        /// Status.
        /// </summary>
        public Port<bool> OutOnOff;

        /// <summary>
        /// Zeitpunkt des nächsten Status.
        /// </summary>
        public Port<double> OutOnOffNextSwitch;

        /// <summary>
        /// Interne dictionary für On/Off-Zeiten.
        /// </summary>
        private Dictionary<double, bool> ZeitOnOff;

        /// <summary>
        /// Starts at one hour and is replaced in Initialise by the mean gap between table entries.
        /// </summary>
        private double delta_t;

        /// <summary>
        /// Initiiert eine Instanz der Klasse AvailabilityController.
        /// </summary>
        /// <param name="name">Name der Instanz.</param>
        /// <param name="info">Referenz auf die SimluationInfo-Klasse.</param>
        public AvailabilityController(string name, SimulationInfo info)
            : base(name, info)
        {
            delta_t = 3600;

            Zeit = new ParameterArray<double>(this, "Zeit", Contexts.Time);
            OnOff = new ParameterArray<bool>(this, "OnOff", Contexts.YesNo);
            OutOnOff = new Port<bool>(this, "OutOnOff", info, PortClassification.Output);
            OutOnOffNextSwitch = new Port<double>(this, "OutOnOffNextSwitch", info, PortClassification.Output);
        }

        protected override void Initialise()
        {
            base.Initialise();

            ZeitOnOff = new Dictionary<double, bool>();

            for (int i = 0; i < Zeit.Value.Length; i++)
            {
                // Dictionary.Add throws on a repeated key, so Zeit entries must be distinct. OnOff
                // needs at least as many entries as Zeit.
                ZeitOnOff.Add(Zeit.Value[i], OnOff.Value[i]);
            }

            // Mean spacing: the times 0, 3600 and 7200 give (7200 - 0) / 2 = 3600.
            delta_t = (Zeit.Value.Last() - Zeit.Value.First()) / (Zeit.Value.Length - 1);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            double time = info.SimulationTime;
            double offset = 0;

            bool currOnOff = false;

            if (time < Zeit.Value[0]) //Zeitstempel < erster Eintrag?
            {
                currOnOff = OnOff.Value[0];
            }

            if (time >= Zeit.Value.Last()) //Zeitstempel >= letzter Eintrag?
            {
                // The table repeats with a period of the last time plus delta_t. With the times 0,
                // 3600 and 7200, the period is 10,800, so time 11,000 maps to 200 and offset
                // becomes 10,800.
                time %= (Zeit.Value.Last() + delta_t);
                offset = info.SimulationTime - time;
            }

            int mainIndex = 0;
            bool indexFound = false;

            // Takes the entry just before the first key later than the time, so a time before
            // Zeit[0] resolves to entry 0. This relies on the keys enumerating in the same order
            // as Zeit.
            for (int i = 1; i < ZeitOnOff.Count; i++)
            {
                if (time < ZeitOnOff.Keys.ElementAt(i))
                {
                    mainIndex = i - 1;
                    currOnOff = ZeitOnOff[ZeitOnOff.Keys.ElementAt(mainIndex)];
                    indexFound = true;
                    break;
                }
            }

            // If no later key exists, the time lies at or after the last entry, and that entry's
            // flag is in force.
            if (indexFound == false)
            {
                mainIndex = ZeitOnOff.Count - 1;
                currOnOff = ZeitOnOff[ZeitOnOff.Keys.ElementAt(mainIndex)];
            }

            bool nextOnOffValue = !currOnOff;
            bool nextOnOffFound = false;

            for (int i = mainIndex; i < ZeitOnOff.Count; i++)
            {
                if (ZeitOnOff[ZeitOnOff.Keys.ElementAt(i)] == nextOnOffValue)
                {
                    OutOnOffNextSwitch.NewValue = ZeitOnOff.Keys.ElementAt(i) + offset;
                    nextOnOffFound = true;
                    break;
                }
            }

            if (nextOnOffFound == false)
            {
                // A matching switch found before the current entry belongs to the next period, so
                // one full period is added to its time.
                for (int i = 0; i < mainIndex; i++)
                {
                    if (ZeitOnOff[ZeitOnOff.Keys.ElementAt(i)] == nextOnOffValue)
                    {
                        OutOnOffNextSwitch.NewValue = ZeitOnOff.Keys.ElementAt(i) + offset + (Zeit.Value.Last() + delta_t);
                        break;
                    }
                }
            }

            OutOnOff.NewValue = currOnOff;            

            return SimulationStatus.Successful;
        }
    }
}
