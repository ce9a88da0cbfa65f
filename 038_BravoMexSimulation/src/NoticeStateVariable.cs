/*
 * Keeps a text notice variable for the simulation and gathers the notices set during each logging
 * period into one line. The Value setter keeps at most one notice per time step, keyed by
 * info.EndOfTimeStep, in a list of values and a list of times. Log joins the notices with " - ",
 * skipping empty ones and any that repeat the text just appended, then clears both lists and
 * starts a new period at info.SimulationTime. Initialise must run before the first set, because it
 * creates the value list and seeds the time list that the setter reads through Last().
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace BravoMex.Simulation
{
    public class NoticeStateVariable : StateVariable
    {
        /// <summary>
        /// Notices kept for the current logging period. mLogTimes holds the period start first, so
        /// notice k belongs to the step stored at mLogTimes[k + 1].
        /// </summary>
        private List<string> mLogValues;
        private string mValue;

        private List<string> mStack;

        private List<double> mLogTimes;
        private string mInitialValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoticeStateVariable(Component c, string n, SimulationInfo i, ContextType contextType)
            : base(c, n, i)
        {
            // mLogValues is not created here; Initialise creates it.
            mStack = new List<string>();
            mLogTimes = new List<double>();
            this.contextType = contextType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoticeStateVariable(SubComponent sc, string n, SimulationInfo i, ContextType contextType)
            : base(sc, n, i)
        {
            mStack = new List<string>();
            mLogTimes = new List<double>();
            this.contextType = contextType;
        }

        public string Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mValue; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (LogThis)
                {
                    //Check logs not corrupted
                    if (mLogTimes.Last() > info.EndOfTimeStep)
                    {
                        // A last time that lies after the current step's end is dropped together
                        // with the last notice before the new one is placed.
                        mLogTimes.Remove(mLogTimes.Last());
                        mLogValues.Remove(mLogValues.Last());
                    }

                    // A later step starts a new entry, while a repeat within the same step
                    // overwrites the last notice. With steps ending at 10, 10 and 20 and notices
                    // A, B and C, the list holds B then C.
                    if (mLogTimes.Last() < info.EndOfTimeStep)
                    {
                        //Add a new log
                        mLogValues.Add(value);
                        mLogTimes.Add(info.EndOfTimeStep);
                    }
                    else
                        mLogValues[mLogValues.Count - 1] = value; //Keep latest notice from this time step
                }
                // The current value changes whether or not logging is on.
                mValue = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void RememberValue()
        {
            mStack.Add(mValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ForgetValue()
        {
            mStack.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ForgetValue(int i)
        {
            mStack.RemoveAt(i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Reset(int i)
        {
            mValue = mStack[i];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log()
        {
	        const string delimiter = " - ";
            StringBuilder sb = new StringBuilder();
            foreach (string v in mLogValues)
            {
                if (!string.IsNullOrEmpty(v))
                {
                    if (sb.Length == 0)
                        sb.Append(v);
                    else
                    {
                        int length = v.Length;
                        // Skips a notice that matches the end of the text built so far, so repeats
                        // show once: A, A, an empty notice and B give "A - B".
                        if (sb.Length < length || sb.ToString(sb.Length - length, length) != v)
                            sb.Append(delimiter + v);
                    }
                }
            }
            // Clearing the lists and reseeding them with the current simulation time starts the
            // next period, so the setter's Last() calls find a time again.
            mLogValues.Clear();
            mLogTimes.Clear();
            //Add start log time
            mLogTimes.Add(info.SimulationTime);
		    
            return sb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log3600()
        {
            // Both log intervals use the same routine, so each call empties the gathered notices.
            return Log();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetInitalValueFromString(string textValue)
        {
            initialised = true;
            mInitialValue = textValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string InitalValueAsString()
        {
            if (initialised)
                return mInitialValue;
            else if (contextType.InitialValue != "") //context default
                return contextType.InitialValue;
            else //default to type default
                return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Initialise()
        {
            if (initialised)
                mValue = mInitialValue;
            else if (contextType.InitialValue != "")
                mValue = contextType.InitialValue;
            else //default value of type
                mValue = string.Empty;

            // Logging is switched on for every notice variable here, so the block below runs and
            // the setter records from then on.
            LogThis = true;
            if (LogThis)
            {
                // Both lists are sized for one logging period, and the time list starts with the
                // current simulation time as the period start.
                mLogValues = new List<string>(info.NumberOfStepsBetweenLogs);
                mLogTimes = new List<double>(info.NumberOfStepsBetweenLogs) { info.SimulationTime };
            }
        }
    }
}
