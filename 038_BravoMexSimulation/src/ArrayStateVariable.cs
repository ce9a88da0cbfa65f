/*
 * Holds a simulation variable whose value is an array of T, together with a list of saved arrays
 * and an optional parsed initial array. Values enter and leave as semicolon-separated text
 * converted with the invariant culture, so "1.5;2" round-trips between SetInitalValueFromString
 * and Log. Initialise must run before Value is read, because it is the only method here that
 * assigns the current array. RememberValue, Reset and ForgetValue then save, restore and discard
 * entries in the saved list by index.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation
{
    public class ArrayStateVariable<T> : StateVariable
    {
        private T[] mValue;
        /// <summary>
        /// Saved arrays in the order RememberValue added them. Each entry is the same array
        /// reference as the value at that moment, so later element writes to that array also show
        /// in the entry, while assigning a new array to Value does not.
        /// </summary>
        private List<T[]> mStack;
        /// <summary>
        /// Filled only by SetInitalValueFromString, which also sets the initialised flag that
        /// Initialise and InitalValueAsString check first.
        /// </summary>
        private T[] mInitialValue;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrayStateVariable(Component c, string n, SimulationInfo i, ContextType contextType) : base(c, n, i)
        {
            mStack = new List<T[]>();
            this.contextType = contextType;
        }

        public T[] Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mValue; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mValue = value; }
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
            // Removing an entry shifts every later entry down by one, so any index kept for a
            // later Reset call moves too.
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
            return JoinValues(mValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string JoinValues(T[] values)
        {
            // Each element is formatted with the invariant culture, so a double prints with a dot
            // whatever the machine locale; {1.5, 2} gives "1.5;2".
            string[] parts = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
                parts[i] = System.Convert.ToString(values[i], CultureInfo.InvariantCulture);
            return string.Join(";", parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log3600()
        {
            return Log();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetInitalValueFromString(string textValue)
        {
            initialised = true;

            // For int T, the text "1;2;3" gives a three-element array, while an empty string gives
            // one empty piece, which Convert.ChangeType rejects for numeric types.
            string[] vals = textValue.Split(new char[] { ';' });
            mInitialValue = new T[vals.Length];
            for (int i = 0; i < vals.Length; i++)
                mInitialValue[i] = (T)System.Convert.ChangeType(vals[i], typeof(T), CultureInfo.InvariantCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string InitalValueAsString()
        {
            if (initialised)
                return JoinValues(mInitialValue);
            else if (contextType.InitialValue != "") //context default
                return contextType.InitialValue;
            else //default to type default
                return default(T).ToString().ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Initialise()
        {
            if (initialised)
                mValue = mInitialValue;
            else if (contextType.InitialValue != "")
            {
                string[] vals = contextType.InitialValue.Split(new char[] { ';' });
                T[] initValue = new T[vals.Length];
                for (int i = 0; i < vals.Length; i++)
                    initValue[i] = (T)System.Convert.ChangeType(vals[i], typeof(T), CultureInfo.InvariantCulture);
                mValue = initValue;
            }
            else //default to blank array!
                mValue = new T[1];
        }
    }
}
