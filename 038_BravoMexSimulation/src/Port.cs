using System;
using System.Globalization;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Port carrying generic object type data
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Port<T> : Port
    {
        /// <summary>
        /// The connection the port is attached to
        /// </summary>
        protected Connection<T> connection;

        /// <summary>
        /// Value from last loop, needed for monitoring
        /// </summary>
        private T oldValue;

        /// <summary>
        /// Log helper
        /// </summary>
        private LogValueHandler lvh;

        /// <summary>
        /// Linear interpolation values are not logged
        /// </summary>
        private bool isLinearInterpolation;

        /// <summary>
        /// Non-SubComponent constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Port(Component c, string n, SimulationInfo i, ContextType contextType, PortClassification classification) : base(c, n, i)
        {
            // The ENV key is the port's full name (component and port name), kept as it is when
            // names are case sensitive and lower case otherwise, so one port maps to one key.
            string fullname = FullName;
            if (GlobalProperties.Settings.CaseSensitiveNames == false)
                fullname = FullName.ToLower();

            // Only the first object registered under a key is kept; a later port with the same
            // full name does not replace it.
            if (info.SimulationENVs.Exists(fullname) == false)
                info.SimulationENVs.Add(fullname, this);

            // Context and classification are set after registration, so they are not yet set while
            // the key is added.
            this.contextType = contextType;
            this.classification = classification;
        }

        /// <summary>
        /// Non-SubComponent constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Port(Component c, string n, SimulationInfo i, ContextType contextType) : this(c, n, i, contextType, PortClassification.Neutral)
        {
            // The chained constructor has already registered this name, so this check finds it and
            // adds nothing.
            string fullname = FullName;
            if (GlobalProperties.Settings.CaseSensitiveNames == false)
                fullname = FullName.ToLower();

            if (info.SimulationENVs.Exists(fullname) == false)
                info.SimulationENVs.Add(fullname, this);
        }

        /// <summary>
        /// SubComponent constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Port(SubComponent sc, string n, SimulationInfo i, ContextType contextType, PortClassification classification) : base(sc, n, i)
        {
            string fullname = FullName;
            if (GlobalProperties.Settings.CaseSensitiveNames == false)
                fullname = FullName.ToLower();

            if (info.SimulationENVs.Exists(fullname) == false)
                info.SimulationENVs.Add(fullname, this);

            this.contextType = contextType;
            this.classification = classification;
        }

        /// <summary>
        /// SubComponent constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Port(SubComponent sc, string n, SimulationInfo i, ContextType contextType) : this(sc, n, i, contextType, PortClassification.Neutral)
        {
            // The chained constructor has already registered this name, so this check finds it and
            // adds nothing.
            string fullname = FullName;
            if (GlobalProperties.Settings.CaseSensitiveNames == false)
                fullname = FullName.ToLower();

            if (info.SimulationENVs.Exists(fullname) == false)
                info.SimulationENVs.Add(fullname, this);
        }

        /// <summary>
        /// Connection
        /// </summary>
        public override Connection Connection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return connection; }
        }

        /// <summary>
        /// Has a new value been attached to the connection
        /// </summary>
        public override bool NewValueAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return connection == null ? false : connection.NewValueAvailable; }
        }

        /// <summary>
        /// Old value - value at the beginning of the current simulation loop
        /// </summary>
        public T OldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // return old value
                T t = connection.OldValue;

                // While a new value is pending, oldValue keeps the value already recorded from
                // NewValue, and the old value does not overwrite it.
                if (LogThis == true)
                {
                    if (NewValueAvailable == false)
                        oldValue = t;
                }

                return t;
            }
        }

        /// <summary>
        /// New value
        /// </summary>
        public T NewValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // return new value
                T t = connection.NewValue;

                // The last value read or written is what Log reports.
                if (LogThis == true)
                    oldValue = t;

                return t;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (LogThis == true)
                    oldValue = value;
                // Without a connection the written value is only recorded for logging and is
                // otherwise dropped.
                if (connection != null)
                    connection.NewValue = value;
            }
        }

        /// <summary>
        /// Initialise - inherited
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Initialise()
        {
            if (LogThis == true)
            {
                // The logged start value comes from the connection, else the context's
                // InitialValue parsed with invariant culture, else default(T); a text that cannot
                // be converted to T throws here.
                if (connection != null)
                    oldValue = connection.OldValue;
                else if (contextType.InitialValue != "")
                    oldValue = (T)Convert.ChangeType(contextType.InitialValue, typeof(T), CultureInfo.InvariantCulture);
                else
                    oldValue = default(T);
            }

            // Log reads lvh, so a port with LogThis false must not be logged.
            if (LogThis == true)
                lvh = new LogValueHandler(this, info);

            // Set for every port, logged or not, because Log tests it before touching lvh.
            isLinearInterpolation = typeof(T) == typeof(MathHelpers.LinearInterpolation);
        }

        /// <summary>
        /// Set Connection - inherited
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetConnection(Connection connection)
        {
            base.SetConnection(connection);

            // A connection typed object passes this check, but only a Connection of T is taken
            // below; any other mismatch stops the setup.
            if (connection.DataType != typeof(T)
                && connection.DataType != typeof(object))
            {
                throw new SimulationFrameworkException(
                    "Port '" + Name + "' has a data type which doesn't match the connection '" + connection.Name
                    + "' data type.");
            }

            // if context is different from port we don't recommend - note types must match.
            if (connection.Context != contextType)
            {
                SimulationFrameworkWarning e = new SimulationFrameworkWarning(
                    "Port '" + FullName + "' has context '" + contextType.Name + "' and connection '" + connection.Name
                    + "' has context '" + connection.Context.Name
                    + "'. Port and connection must use the same context!");

                // this will throw this warning in the framework
                if (ExceptionHandling.Throw(typeof(SimulationFrameworkWarning)))
                    throw e;
            }

            // If the cast fails, for example on an object-typed connection that is not a
            // Connection of T, the data types do not match and the setup stops.
            try
            {
                // save this connection
                this.connection = (Connection<T>)connection;
            }
            catch (InvalidCastException)
            {
                throw new SimulationFrameworkException(
                    "Port '" + Name + "' has a data type which doesn't match the connection '" + connection.Name
                    + "' data type.");
            }
        }

        /// <summary>
        /// Make Connection - inherited
        /// </summary>
  
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override Connection MakeConnection()
        {
            base.MakeConnection();
            if (connection != null)
                return connection;
            
            // The connection is named after this port's full name and takes its context.
            connection = new Connection<T>(FullName, info, contextType);
            return connection;
        }

        /// <summary>
        /// Log - inherited
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log()
        {
            // Linear interpolation values give an empty log entry.
            if (isLinearInterpolation)
                return "";

            return lvh.LogUnknownType(oldValue == null ? "" : oldValue.ToString());
        }

        /// <summary>
        /// Log3600 - inherited
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log3600()
        {
            return Log();
        }
    }
}
