/*
 * Reports an on/off availability from a schedule of switch times and states, together with the
 * time of the next change of state. Initialise maps each time in Zeit to the state at the same
 * index in OnOff and derives the mean spacing of the times, which also sets the length of one
 * repeat of the schedule. SimulateTimeStep finds the entry whose interval holds the current time,
 * wrapping times beyond the last entry. It then searches forward, and if needed from the start,
 * for the first entry with the opposite state.
 */
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    public class AvailabilityController : Component
    {
        public ParameterArray<double> Zeit;
        public ParameterArray<bool> OnOff;

        public Port<bool> OutOnOff;
        public Port<double> OutOnOffNextSwitch;

        private Dictionary<double, bool> onOffDict;
        private double timeDelta = 3600; // kleiner Hack, berechnet aber sowieso die Zeitschritte in initialize

        public AvailabilityController(string name, SimulationInfo info) : base(name, info)
        {
            this.Zeit = new ParameterArray<double>(this, "Zeit", Contexts.Time);
            this.OnOff = new ParameterArray<bool>(this, "OnOff", Contexts.YesNo);

            this.OutOnOff = new Port<bool>(this, "OutOnOff", info, PortClassification.Output);
            this.OutOnOffNextSwitch = new Port<double>(this, "OutOnOffNextSwitch", info, PortClassification.Output);
        }

        public override void Initialise()
        {
            base.Initialise();

            this.onOffDict = new Dictionary<double, bool>();

            for (int i = 0; i < this.Zeit.Value.Length; i++)
            {
                // Dictionary.Add throws ArgumentException when a time appears twice in Zeit.
                this.onOffDict.Add(Zeit.Value[i], OnOff.Value[i]);
            }
            // This is the mean spacing: Zeit 0, 3600, 7200 gives 7200 / 2 = 3600, so one repeat
            // lasts 7200 + 3600 = 10,800 s.
            this.timeDelta = (Zeit.Value.Last() - Zeit.Value.First()) / (Zeit.Value.Length - 1);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            double time = info.SimulationTime;
            double timeOffset = 0;

            bool onOffState = false;

            if (time < Zeit.Value[0])
            {
                onOffState = OnOff.Value[0];
            }
            if (time >= Zeit.Value.Last()) // SimulationTime ist größer als alle Zeitschritte, also muss es übergelaufen wurden sein!
            {
                // With that schedule, time 12,600 s becomes 1800 s with an offset of 10,800 s, and
                // the offset is added back to any switch time found later.
                time = time % (Zeit.Value.Last() + timeDelta); // am letzten Tag fehlt dann der letzte Umschaltzeitpunkt in der Zeitreihe
                timeOffset = info.SimulationTime - time;
            }

            int currentStateCount = 0;
            bool statesFound = false;
            for (int i = 1; i < onOffDict.Count; i++)
            {
                if (time < onOffDict.Keys.ElementAt(i))
                {
                    currentStateCount = i - 1;
                    onOffState = onOffDict[onOffDict.Keys.ElementAt(currentStateCount)];
                    statesFound = true;
                    break;
                }
            }
            if (statesFound == false)
            {
                currentStateCount = onOffDict.Count - 1;
                onOffState = onOffDict[onOffDict.Keys.ElementAt(currentStateCount)];
            }

            bool nextState = !onOffState;
            bool nextSwitchFound = false;
            for (int i = currentStateCount; i < onOffDict.Count; i++)
            {
                if (onOffDict[onOffDict.Keys.ElementAt(i)] == nextState)
                {
                    this.OutOnOffNextSwitch.NewValue = onOffDict.Keys.ElementAt(i) + timeOffset;
                    nextSwitchFound = true;
                    break;
                }
            }
            if (nextSwitchFound == false) // nächster Statewechsel ist am Anfang der Zeitreihe!!
            {
                for (int i = 0; i < currentStateCount; i++)
                {
                    if (onOffDict[onOffDict.Keys.ElementAt(i)] == nextState)
                    {
                        // Adding one repeat moves the switch into the next cycle. With OnOff true,
                        // false, true at time 8000 s, the current entry is index 2 (true) and no
                        // later entry is false, so index 1 gives 3600 + 10,800 = 14,400 s. If no
                        // entry has the opposite state, OutOnOffNextSwitch is not written.
                        this.OutOnOffNextSwitch.NewValue = onOffDict.Keys.ElementAt(i) + timeOffset + (Zeit.Value.Last() + timeDelta);
                        break;
                    }
                }
            }
            this.OutOnOff.NewValue = onOffState;

            return SimulationStatus.Success;
        }
    }
}
