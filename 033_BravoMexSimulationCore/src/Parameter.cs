using System;
using System.Globalization;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// parmeter from given type and context
    /// </summary>
    /// <typeparam name="T">object type</typeparam>
    public class Parameter<T> : Parameter
    {
        /// <summary>
        /// initialises a new instance of the Parameter class
        /// </summary>
        /// <param name="c">component</param>
        /// <param name="n">name of parameter</param>
        /// <param name="contextType">context type</param>
        public Parameter(Component c, string n) : this(c, n, Contexts.Unspecific)
        {
        }

        public Parameter(SubComponent c, string n) : this(c, n, Contexts.Unspecific)
        {
        }

        public Parameter(Component c, string n, ContextType contextType) : base(c, n)
        {
            this.contextType = contextType;
            // An empty InitialValue gives default(T). Otherwise the text is converted with the
            // invariant culture, and text not convertible to T throws during construction.
            if (contextType.InitialValue != "")
                value = (T)Convert.ChangeType(contextType.InitialValue, typeof(T), CultureInfo.InvariantCulture);
            else
                value = default(T);
        }

        /// <summary>
        /// initialises a new instance of the Parameter class
        /// </summary>
        /// <param name="c">component</param>
        /// <param name="n">name of parameter</param>
        /// <param name="contextType">context type</param>
        /// <param name="initialValue">init value</param>
        public Parameter(Component c, string n, ContextType contextType, T initialValue) : base(c, n)
        {
            this.contextType = contextType;
            // The context's InitialValue is not read here, so an unconvertible context default
            // does no harm with this overload.
            value = initialValue;
        }

        /// <summary>
        /// initialises a new instance of the Parameter class
        /// </summary>
        /// <param name="c">subcomponent</param>
        /// <param name="n">name of parameter</param>
        /// <param name="contextType">context type</param>
        public Parameter(SubComponent c, string n, ContextType contextType) : base(c, n)
        {
            this.contextType = contextType;
            // This is the same default rule as the Component constructor.
            if (contextType.InitialValue != "")
                value = (T)Convert.ChangeType(contextType.InitialValue, typeof(T), CultureInfo.InvariantCulture);
            else
                value = default(T);
        }

        /// <summary>
        /// initialises a new instance of the Parameter class
        /// </summary>
        /// <param name="c">subcomponent</param>
        /// <param name="n">name of parameter</param>
        /// <param name="contextType">context type</param>
        /// <param name="initialValue">init value</param>
        public Parameter(SubComponent c, string n, ContextType contextType, T initialValue) : base(c, n)
        {
            this.contextType = contextType;
            value = initialValue;
        }

        private T value;
        /// <summary>
        /// gets or set value of paramater
        /// </summary>
        public T Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// set value from string
        /// </summary>
        /// <param name="textValue">value as string</param>
        public override void SetValueFromString(string textValue)
        {
            // The conversion runs before the assignment, so bad text throws and leaves the old
            // value in place.
            value = (T)Convert.ChangeType(textValue, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// gets value as string
        /// </summary>
        /// <returns>value as string</returns>
        protected internal override string ValueAsString()
        {
            // The invariant culture makes the text round-trip through SetValueFromString.
            return (string)Convert.ChangeType(value, typeof(string), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// parameter (array) from given type and context 
    /// </summary>
    /// <typeparam name="T">object type</typeparam>
    public class ParameterArray<T>: Parameter
    {
        /// <summary>
        /// initialises a new instance of the Parameter class
        /// </summary>
        /// <param name="c">component</param>
        /// <param name="n">name of parameter</param>
        /// <param name="contextType">context type</param>
        public ParameterArray(Component c, string n) : this(c, n, Contexts.Unspecific)
        {
        }

        public ParameterArray(Component c, string n, ContextType contextType) : base(c, n)
        {
            // setValue always replaces this empty array. It only ensures the field is never null.
            value = new T[0];
            setValue(contextType);
        }

        /// <summary>
        /// initialises a new instance of the Parameter class
        /// </summary>
        /// <param name="c">component</param>
        /// <param name="n">name of parameter</param>
        /// <param name="contextType">context type</param>
        /// <param name="defaultValue">init value</param>
        public ParameterArray(Component c, string n, ContextType contextType, T[] defaultValue): base(c, n)
        {
            // The context default is parsed first and then overwritten. Its InitialValue must
            // therefore still convert to T, or construction throws.
            value = new T[0];
            setValue(contextType);
            // The caller's array is stored, not copied, so later changes to it show up in this
            // parameter.
            Value = defaultValue;
        }

        /// <summary>
        /// initialises a new instance of the Parameter class
        /// </summary>
        /// <param name="c">subcomponent</param>
        /// <param name="n">name of parameter</param>
        /// <param name="contextType">context type</param>
        public ParameterArray(SubComponent c, string n, ContextType contextType) : base(c, n)
        {
            value = new T[0];
            setValue(contextType);
        }

        /// <summary>
        /// initialises a new instance of the Parameter class
        /// </summary>
        /// <param name="c">subcomponent</param>
        /// <param name="n">name of parameter</param>
        /// <param name="contextType">context type</param>
        /// <param name="defaultValue">init value</param>
        public ParameterArray(SubComponent c, string n, ContextType contextType, T[] defaultValue) : base(c, n)
        {
            value = new T[0];
            setValue(contextType);
            Value = defaultValue;
        }

        private T[] value;
        /// <summary>
        /// gets or set value of parameter
        /// </summary>
        public T[] Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// gets value for mentioned index
        /// </summary>
        /// <param name="i">field in array</param>
        /// <returns>array value</returns>
        public T this[int i]
        {
            get
            {
                return this.Value[i];
            }
        }

        /// <summary>
        /// make sure array has 12 month
        /// </summary>
        public void Initialise12MonthArray()
        {
            // Short arrays are padded with their last element, for example {1,2,3} becomes
            // {1,2,3,3,…,3}. An empty array makes Value[-1] throw, and arrays of 12 or more are
            // left unchanged.
            if (this.Value.Length < 12)
            {
                T[] thisTArray = new T[12];
                for (int i = 0; i < this.Value.Length; i++)
                    thisTArray[i] = this.Value[i];

                for (int i = this.Value.Length; i < 12; i++)
                    thisTArray[i] = this.Value[this.Value.Length - 1];

                this.Value = thisTArray;
            }
        }

        /// <summary>
        /// set array to mentioned array
        /// </summary>
        /// <param name="textValue">values in array (separed with ;)</param>
        public override void SetValueFromString(string textValue)
        {
            // A trailing ';' yields an empty item, which fails to convert to a numeric T.
            string[] strArray = textValue.Split(';');
            value = new T[strArray.Length];
            for (int i = 0; i < strArray.Length; i++)
                value[i] = (T)Convert.ChangeType(strArray[i], typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// set array to mentioned array
        /// </summary>
        /// <param name="inputArray">value array</param>
        public void SetValueFromArray(double[] inputArray)
        {
            // For an integer T, Convert rounds to the nearest even number, so 2.5 becomes 2.
            value = new T[inputArray.Length];
            for (int i = 0; i < inputArray.Length; i++)
                value[i] = (T)Convert.ChangeType(inputArray[i], typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// gets array as string
        /// </summary>
        /// <returns>array as string, separated by ;</returns>
        protected internal override string ValueAsString()
        {
            System.Text.StringBuilder thisresultString = new System.Text.StringBuilder("");
            for (int i = 0; i < this.Value.Length; i++)
                thisresultString.Append(Convert.ToString(Value[i], CultureInfo.InvariantCulture) + ";");

            // The trailing ';' is dropped so the text reads back with SetValueFromString. Example:
            // {1,2.5} becomes "1;2.5".
            if (thisresultString.Length > 0)
                thisresultString.Remove(thisresultString.Length - 1, 1);

            return thisresultString.ToString();
        }

        private void setValue(ContextType thisContextType)
        {
            this.contextType = thisContextType;
            if (this.contextType.InitialValue != "")
            {
                // The context default uses the same ';'-separated list form as SetValueFromString.
                string[] strArray = this.contextType.InitialValue.Split(';');
                T[] myarray = new T[strArray.Length];
                for (int i = 0; i < strArray.Length; i++)
                    myarray[i] = (T)Convert.ChangeType(strArray[i], typeof(T), CultureInfo.InvariantCulture);
                this.Value = myarray;
            }
            else
                this.Value =  new T[1];
        }
    }

    /// <summary>
    /// parameter from guid with given context 
    /// </summary>
    public class GuidParameter : Parameter
    {
        /// <summary>
        /// initialises a new instance of the Parameter class
        /// </summary>
        /// <param name="c">component</param>
        /// <param name="n">name of parameter</param>
        /// <param name="contextType">context type</param>
        public GuidParameter(Component c, string n, ContextType contextType) : base(c, n)
        {
            this.contextType = contextType;
            // The initial value must be Guid text. An empty string gives new Guid() rather than a
            // fresh Guid, so all such parameters start equal.
            if (contextType.InitialValue != "")
                value = new Guid(contextType.InitialValue);
            else
                value = new Guid();
        }

        /// <summary>
        /// initialises a new instance of the Parameter class
        /// </summary>
        /// <param name="c">subcomponent</param>
        /// <param name="n">name of parameter</param>
        /// <param name="contextType">context type</param>
        public GuidParameter(SubComponent c, string n, ContextType contextType) : base(c, n)
        {
            this.contextType = contextType;
            if (contextType.InitialValue != "")
                value = new Guid(contextType.InitialValue);
            else
                value = new Guid();
        }

        private Guid value;
        /// <summary>
        /// gets or sets value of parameter
        /// </summary>
        public Guid Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// set value from string
        /// </summary>
        /// <param name="textValue">value as string</param>
        public override void SetValueFromString(string textValue)
        {
            // Text that is not a Guid throws FormatException and leaves the value unchanged.
            value = new Guid(textValue);
        }

        /// <summary>
        /// gets value as string
        /// </summary>
        /// <returns>value as string</returns>
        protected internal override string ValueAsString()
        {
            // The default format can be read back by new Guid(string).
            return value.ToString();
        }
    }
}
