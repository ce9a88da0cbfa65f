/*
 * Stores one named, typed quantity across time steps, keeping the confirmed value of the current
 * step apart from the value being computed for its end. Initialise seeds both values from an
 * explicitly set start value, else from the context's start text, else from default(T).
 * PrepareForNextStep then promotes the new value, and Reset drops a new value that was not written
 * for the current step end. Each write to NewValue stamps validUntil with the step end, so a write
 * while NewValueAvailable holds and validUntil already equals the step end throws, unless that end
 * is the stop time or PrepareForNextIteration has moved validUntil back.
 */
using System;
using System.Globalization;

namespace BravoMex.Simulation {
    public class Connection<T> : Connection
    {
        protected T newValue = default(T);
        protected T oldValue = default(T);
        protected T initialValue = default(T);


        /// <summary>
        /// Erstellung einer fundamenlen Verbindung.
        /// </summary>
        /// <param name="name">Name der Grösse</param>
        /// <param name="info">Simulationsdaten</param>
        /// <param name="contextType">Kontext, Einheit, Trackbar min / max, Default-Wert</param>
        protected internal Connection(string name, SimulationInfo info, ContextType contextType) : base(name, info)
        {
            this.contextType = contextType;
            dataType = typeof(T);
        }


        /// <summary>
        /// Wert welcher für den Abschluss des aktuellen Zeitschrittes gültig ist.
        /// </summary>
        public T OldValue
        {
            get
            {
                return oldValue;
            }
        }


        /// <summary>
        /// Neuer Wert, welcher für das Ende des Zeitschrittes gültig sein soll, falls keine Iteration erforderlich ist.
        /// </summary>
        public T NewValue
        {
            get
            {
                // Reading needs either the base's NewValueAvailable or an iteration mark set by
                // SetAsIterationStartPoint or PrepareForNextIteration.
                if (!NewValueAvailable && !iterationValueAvailable)
                {
                    throw new SimulationException(IntClassNames.ConnectionNewValueCanntalwaysBeRead + name);
                }
                return newValue;
            }
            set
            {
                if (NewValueAvailable && (validUntil.Equals(Info.EndOfTimeStep)))
                {
                    // Overwriting is tolerated here only when the current step end equals the stop
                    // time.
                    if (!Info.EndOfTimeStep.Equals(Info.StopTime))
                    {
                        throw new SimulationException(IntClassNames.ConnectionValueSettingWouldBeLosed + name);
                    }
                }
                newValue = value;
                validUntil = Info.EndOfTimeStep;
                // Clearing the mark means a later iteration must call PrepareForNextIteration
                // again before the value is readable as an iteration value.
                iterationValueAvailable = false;
            }
        }

        
        protected internal override void PrepareForNextStep()
        {
            oldValue = newValue;
        }


        protected internal override void Reset()
        {
            // Example: validUntil 9 with step end 10 means nothing was written for this step, so
            // newValue falls back to oldValue.
            if (validUntil < Info.EndOfTimeStep)
            {
                newValue = oldValue;
            }
        }


        protected internal override void Initialise()
        {
            if (initalised)
            {
                oldValue = initialValue;
                newValue = oldValue;
            }
            else if ((contextType.InitialValue != "")  && (typeof(T) != typeof(double[])))
            { 
                // double[] is excluded above because the context text cannot be converted to an
                // array; a failed conversion is only logged and leaves both values unchanged.
                try
                {
                    oldValue = (T)Convert.ChangeType(contextType.InitialValue, typeof(T), CultureInfo.InvariantCulture);
                    newValue = oldValue;
                }
                catch (Exception)
                {
                    Console.WriteLine(IntClassNames.ConnectionCanntCastToInital + Name);
                }
            }
            else
            {
                oldValue = default(T);
                newValue = oldValue;
            }
            validUntil = Info.SimulationTime;
        }


        protected internal override void SetInitalValueFromString(string textValue)
        {
            // Marked even for empty or unconvertible text, so Initialise then uses whatever
            // initialValue already holds, which is default(T) if it was never set.
            initalised = true;
            if (textValue.Equals(string.Empty))
            {
                return;
            }
            try
            {
                initialValue = (T)Convert.ChangeType(textValue, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (InvalidCastException) { }

        }


        protected internal override string InitalValueAsString()
        {
            if (initalised)
            {
                return (string)Convert.ChangeType(initialValue, typeof(string), CultureInfo.InvariantCulture);
            }

            if (contextType.InitialValue != "")
            {
                return contextType.InitialValue;
            }
            try
            {
                T defaultValue = default(T);
                // Example: with T bool the default prints as False and is returned as "false";
                // reference types default to null and give an empty string.
                return defaultValue == null ? "" : defaultValue.ToString().ToLower();
            }
            catch (Exception) { return ""; }
        }


        internal void SetAsIterationStartPoint()
        {
            iterationValueAvailable = true;
        }


        public void PrepareForNextIteration()
        {
            // Example: step end 10 and step size 1 make validUntil 9, so the NewValue setter no
            // longer sees a finished value and accepts the iteration's write.
            validUntil -= Info.StepSize;
            iterationValueAvailable = true;
        }


        public void SetIterationStartValue(T sValue)
        {
            // Writes the field directly, bypassing the setter's check and leaving validUntil and
            // the iteration mark untouched.
            newValue = sValue;
        }
    }
}
