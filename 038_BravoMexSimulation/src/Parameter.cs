using System;
using System.Globalization;
using System.Xml.Serialization;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for Parameter.
    /// </summary>
    public class Parameter<T> : Parameter
    {
        private T val;

        /// <summary>
        /// Parameter constructor sets the value of contextType and sets the value of the parameter as its initial value if its string representation (initialValue) is not empty.
        /// </summary>
        public Parameter(Component c, string n, ContextType contextType) : base(c, n)
        {
            this.contextType = contextType;
            if (contextType.InitialValue != "")
            {
                // The context text is converted to T using invariant culture, so "300" becomes an
                // int or double regardless of locale; text that does not fit T throws here.
                val = (T)Convert.ChangeType(contextType.InitialValue, typeof(T), CultureInfo.InvariantCulture);
            }
            else
            {
                // An empty initial value leaves the type default: zero, false or null.
                val = default(T);
            }
        }

        /// <summary>
        /// An explicit initial value skips parsing the context text entirely.
        /// </summary>
        public Parameter(Component c, string n, ContextType contextType, T initialValue) : base(c, n)
        {
            this.contextType = contextType;
            val = initialValue;
        }

		/// <summary>
		/// Parameter constructor sets the value of contextType and sets the value of the parameter as its initial value if its string representation (initialValue) is not empty.
		/// </summary>
		public Parameter(SubComponent c, string n, ContextType contextType) : base(c, n)
		{
			this.contextType = contextType;
			if (contextType.InitialValue != "")
			{
				val = (T)Convert.ChangeType(contextType.InitialValue, typeof(T), CultureInfo.InvariantCulture);
			}
			else
			{
				val = default(T);
			}
		}

		public Parameter(SubComponent c, string n, ContextType contextType, T initialValue) : base(c, n)
		{
			this.contextType = contextType;
			val = initialValue;
		}

        /// <summary>
        /// Property to handle the value setter and getter.
        /// </summary>
        public T Value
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
        /// Sets the value from a given string.
        /// </summary>
        public override void SetValueFromString(string textValue)
        {
            // This uses the same invariant-culture conversion as the constructor, so ValueAsString
            // output reads back to the same value.
            val = (T)Convert.ChangeType(textValue, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the string representation of the value
        /// </summary>
        protected internal override string ValueAsString()
        {
            // Invariant culture keeps decimal points as "." so the string round-trips through
            // SetValueFromString.
            return (string)Convert.ChangeType(val, typeof(string), CultureInfo.InvariantCulture);
        }
    }
}
