using System;
using System.Globalization;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Iteration port, i.e. an port that carries a double value and can be changed
    /// </summary>
    public class IterationPort : Port, IIterationPort
    {
        /// <summary>
        /// Connection property
        /// </summary>
        protected Connection<double> connection;

        /// <summary>
        /// Value from last loop, needed for monitoring
        /// </summary>
        private double oldValue;

        /// <summary>
        /// Constructor with port initialisation properties for a Component attached port.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationPort(Component c, string n, SimulationInfo i, ContextType contextType, PortClassification classification)
            : base(c, n, i)
        {
            // The ENV key is the port's full name, as given when names are case sensitive and lower case otherwise.
            string fullname = FullName;
            if (GlobalProperties.Settings.CaseSensitiveNames == false)
                fullname = FullName.ToLower();

            // Only the first object registered under a key is kept.
            if (info.SimulationENVs.Exists(fullname) == false)
                info.SimulationENVs.Add(fullname, this);

            this.contextType = contextType;
            this.classification = classification;
            // Only the full constructors add the port to the component's IterationPorts; the short
            // ones chain here, so each port is added exactly once.
            c.IterationPorts.Add(this);
        }

        /// <summary>
        /// Constructor with port initialisation properties for a Component attached port.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationPort(Component c, string n, SimulationInfo i, ContextType contextType)
            : this(c, n, i, contextType, PortClassification.Neutral)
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
        /// Constructor with port initialisation properties for a Sub Component attached port.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationPort(SubComponent sc, string n, SimulationInfo i, ContextType contextType, PortClassification classification)
            : base(sc, n, i)
        {
            string fullname = FullName;
            if (GlobalProperties.Settings.CaseSensitiveNames == false)
                fullname = FullName.ToLower();

            if (info.SimulationENVs.Exists(fullname) == false)
                info.SimulationENVs.Add(fullname, this);

            this.contextType = contextType;
            this.classification = classification;
            // Adds the port to the subcomponent's iteration list, exactly once per port.
            sc.IterationPorts.Add(this);
        }

        /// <summary>
        /// Constructor with port initialisation properties for a Sub Component attached port.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationPort(SubComponent sc, string n, SimulationInfo i, ContextType contextType)
            : this(sc, n, i, contextType, PortClassification.Neutral)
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
        /// Connection (inherited)
        /// </summary>
        public override Connection Connection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return connection; }
        }

        /// <summary>
        /// Is a new value available
        /// </summary>
        public override bool NewValueAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return connection == null ? false : connection.NewValueAvailable; }
        }

        /// <summary>
        /// Old value
        /// </summary>
        public double OldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike Port<T>, reading the old value always overwrites the logged value, even
                // while a new value is pending.
                double o = connection.OldValue;
                if (LogThis == true)
                    this.oldValue = o;

                return o;
            }
        }

        /// <summary>
        /// New value
        /// </summary>
        public double NewValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double d = connection.NewValue;

                if (LogThis == true)
                    this.oldValue = d;

                return d;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // for logging
                if (LogThis == true)
                    this.oldValue = value;

                // for user
                if (connection != null)
                    connection.NewValue = value;
            }
        }

        /// <summary>
        /// Set Iteration Start Value (inherited from IIterationPort)
        /// </summary>
        /// <param name="sValue"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIterationStartValue(double sValue)
        {
            // Needs a connection; an unconnected port throws on a null reference here.
            connection.SetIterationStartValue(sValue);
        }

        /// <summary>
        /// Set the connection to be used for this port (inherited).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetConnection(Connection connection)
        {
            base.SetConnection(connection);

            // Connection type is double
            if (connection.DataType != typeof(double))
            {
                throw new SimulationFrameworkException(
                    "Port '" + Name + "' is typed 'double' which doesn't match the connection '" + connection.Name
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
            this.connection = (Connection<double>)connection;
        }

        /// <summary>
        /// Make connection (inherited)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override Connection MakeConnection()
        {
            base.MakeConnection();
            connection = new Connection<double>(FullName, info, contextType);
            return connection;
        }

        /// <summary>
        /// Log - inherited
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log()
        {
            // Invariant culture keeps the decimal point fixed in logs, e.g. 1.5 and not 1,5.
            return oldValue.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Log3600 - inherited
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log3600()
        {
            return Log();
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
                // InitialValue parsed with invariant culture, else 0.0.
                if (connection != null)
                    oldValue = connection.OldValue;
                else if (contextType.InitialValue != "")
                    oldValue = (double)Convert.ChangeType(contextType.InitialValue, typeof(double), CultureInfo.InvariantCulture);
                else
                    oldValue = 0.0;
            }
        }

        /// <summary>
        /// Prepare connection - iteration loop will work (inherited from IIterationPort)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrepareConnectionForIteration()
        {
            // An iteration start point needs a connection; an unconnected port is reported by
            // name.
            if (connection != null)
                connection.SetAsIterationStartPoint();
            else
                throw new SimulationException("Port '" + FullName + "' isn't connected to anything.");
        }

    }
}
