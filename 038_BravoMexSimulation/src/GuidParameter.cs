using System;
using System.Xml.Serialization;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for Parameter.
    /// </summary>
    public class GuidParameter : Parameter
    {
        private Guid val;

        /// <summary>
        /// Parameter constructor sets the value of contextType and sets the value of the parameter as its initial value if its string representation (initialValue) is not empty.
        /// </summary>
        public GuidParameter(Component c, string n, ContextType contextType) : base(c, n)
        {
            this.contextType = contextType;
            if (contextType.InitialValue != "")
            {
                // The context text must be in a format Guid accepts, or construction throws.
                val = new Guid(contextType.InitialValue);
            }
            else
            {
                // An empty initial value gives the all-zero Guid.
                val = new Guid();
            }
        }

		/// <summary>
		/// Parameter constructor sets the value of contextType and sets the value of the parameter as its initial value if its string representation (initialValue) is not empty.
		/// </summary>
		public GuidParameter(SubComponent c, string n, ContextType contextType) : base(c, n)
		{
			this.contextType = contextType;
			if (contextType.InitialValue != "")
			{
				val = new Guid(contextType.InitialValue);
			}
			else
			{
				val = new Guid();
			}
		}

        /// <summary>
        /// Property to handle the value setter and getter.
        /// </summary>
        public Guid Value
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
            // This throws on null or badly formatted text and leaves the old value unchanged.
            val = new Guid(textValue);
        }

        /// <summary>
        /// Returns the string representation of the value
        /// </summary>
        protected internal override string ValueAsString()
        {
            // The default "D" format (hyphenated) is accepted by the Guid constructor above, so
            // the value round-trips.
            return val.ToString();
        }
    }
}
