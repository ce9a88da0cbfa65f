using System;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for ParameterArray.
    /// </summary>
    public class ParameterArray<T> : Parameter
    {
        private T[] val;

        /// <summary>
        /// ParameterArray constructor
        /// </summary>
        /// <param name="c">parameter component</param>
        /// <param name="n">paramter name</param>
        /// <param name="contextType">parameter contextType</param>
        public ParameterArray(Component c, string n, ContextType contextType) : base(c, n)
        {
            val = new T[0];
            SetContext(contextType);
        }

        /// <summary>
        /// ParameterArray constructor
        /// </summary>
        /// <param name="c">parameter component</param>
        /// <param name="n">paramter name</param>
        /// <param name="contextType">parameter contextType</param>
        /// <param name="defaultValue">defaultValue of parameter</param>
        public ParameterArray(Component c, string n, ContextType contextType, T[] defaultValue) : base(c, n)
        {
            val = new T[0];
            SetContext(contextType);
            // The context parse runs first, so an invalid context initial value still throws; then
            // the given default replaces it, even if it is null.
            val = defaultValue;
        }

		/// <summary>
		/// ParameterArray constructor
		/// </summary>
		/// <param name="c">parameter component</param>
		/// <param name="n">paramter name</param>
		/// <param name="contextType">parameter contextType</param>
		public ParameterArray(SubComponent c, string n, ContextType contextType) : base(c, n)
		{
			val = new T[0];
			SetContext(contextType);
		}

		/// <summary>
		/// ParameterArray constructor
		/// </summary>
		/// <param name="c">parameter component</param>
		/// <param name="n">paramter name</param>
		/// <param name="contextType">parameter contextType</param>
		/// <param name="defaultValue">defaultValue of parameter</param>
		public ParameterArray(SubComponent c, string n, ContextType contextType, T[] defaultValue) : base(c, n)
		{
			val = new T[0];
			SetContext(contextType);
			val = defaultValue;
		}

        /// <summary>
        /// Getter and setter of the parameter array values.
        /// </summary>
        public T[] Value
        {
            get
            {
                return val;
            }
            set
            {
                val = value;
            }
        }

        /// <summary>
        /// Subscript operator.
        /// </summary>
        public T this[int i]
        {
            get
            {
                return val[i];
            }
        }

        /// <summary>
        /// Shorter arrays are padded to 12 by repeating the last element, so a single value fills
        /// every month. Longer arrays are kept as they are; an empty array throws here.
        /// </summary>
        public void Initialise12MonthArray()
        {
            if (Value.Length < 12)
            {
                T[] newValue = new T[12];
                for (int i = 0; i < Value.Length; i++)
                {
                    newValue[i] = Value[i];
                }
                for (int i = Value.Length; i < 12; i++)
                {
                    newValue[i] = Value[Value.Length - 1];
                }
                val = newValue;
            }
        }


        /// <summary>
        /// Sets the value given a string representation.
        /// </summary>
        public override void SetValueFromString(string textValue)
        {
            // Elements are separated by ';' with no escaping, so a string element that contains
            // ';' splits apart. An empty string gives one element parsed from "".
            string[] tmp = textValue.Split(';');
            val = new T[tmp.Length];
            for (int i = 0; i < tmp.Length; i++)
            {
                val[i] = (T)Convert.ChangeType(tmp[i], typeof(T), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns the String representation of the parameter.
        /// </summary>
        protected internal override string ValueAsString()
        {
            StringBuilder sb = new StringBuilder("");
            // Each element is written followed by ';', and the trailing separator is removed,
            // giving the format that SetValueFromString reads.
            for (int i = 0; i < val.Length; i++)
            {
                sb.Append(Convert.ToString(val[i], CultureInfo.InvariantCulture) + ";");
            }
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Sets the context.
        /// </summary>
        private void SetContext(ContextType c)
        {
            contextType = c;
            if (contextType.InitialValue != "")
            {
                // The context initial value may hold several ';'-separated entries; "300" gives a
                // single-element array.
                string[] tmp = contextType.InitialValue.Split(';');
                T[] tt = new T[tmp.Length];
                for (int i = 0; i < tmp.Length; i++)
                {
                    tt[i] = (T)Convert.ChangeType(tmp[i], typeof(T), CultureInfo.InvariantCulture);
                }
                val = tt;
            }
            else
            {
                // With no initial value, the array has one default element instead of being empty,
                // so indexing [0] and Initialise12MonthArray do not fail.
                val = new T[1];
            }
        }
    }
}
