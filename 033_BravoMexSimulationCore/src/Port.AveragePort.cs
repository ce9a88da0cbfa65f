namespace BravoMex.Simulation.Core
{
    #region AveragePort
    /// <summary>
    /// a port of a (sub-)component that cares about the time dependency
    /// </summary>
    public class AveragePort : Port
    {
        /// <summary>
        /// The handler is created only in Initialise and only when LogThis is set. Log and Log3600
        /// use it unchecked, so both need that setup first.
        /// </summary>
        private LogValueHandler logValueHandler;
        /// <summary>
        /// initialises a new instance of the AveragePort class
        /// </summary>
        /// <param name="c">the owner component</param>
        /// <param name="n">the name of the port</param>
        /// <param name="i">the simulation info</param>
        /// <param name="contextType">the context type of the port</param>
        /// <param name="classification">the classification of the port</param>
        public AveragePort(Component c, string n, SimulationInfo i, ContextType contextType, PortClassification classification) : base(c, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
        }

        /// <summary>
        /// initialises a new instance of the AveragePort class
        /// </summary>
        /// <param name="c">the owner component</param>
        /// <param name="n">the name of the port</param>
        /// <param name="i">the simulation info</param>
        /// <param name="contextType">the context type of the port</param>
        public AveragePort(Component c, string n, SimulationInfo i, ContextType contextType) : this(c, n, i, contextType, PortClassification.Neutral) { }

        public AveragePort(Component c, string n, SimulationInfo i, PortClassification classification) : this(c, n, i, Contexts.Unspecific, classification) { }

        /// <summary>
        /// initialises a new instance of the AveragePort class
        /// </summary>
        /// <param name="sc">the owner subcomponent</param>
        /// <param name="n">the name of the port</param>
        /// <param name="i">the simulation info</param>
        /// <param name="contextType">the context type of the port</param>
        /// <param name="classification">the classification of the port</param>
        public AveragePort(SubComponent sc, string n, SimulationInfo i, ContextType contextType, PortClassification classification) : base(sc, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
        }

        /// <summary>
        /// initialises a new instance of the AveragePort class
        /// </summary>
        /// <param name="sc">the owner subcomponent</param>
        /// <param name="n">the name of the port</param>
        /// <param name="i">the simulation info</param>
        /// <param name="contextType">the context type of the port</param>
        public AveragePort(SubComponent sc, string n, SimulationInfo i, ContextType contextType) : this(sc, n, i, contextType, PortClassification.Neutral) { }


        /// <summary>
        /// returns the connection of the port if this port is a connected one
        /// </summary>
        public override Connection Connection
        {
            get { return connection; }
        }

        /// <summary>
        /// was a new input provided in the last cycle?
        /// </summary>
        public override bool NewValueAvailable
        {
            // An unconnected port reports no new value.
            get { return connection == null ? false : connection.NewValueAvailable; }
        }

        /// <summary>
        /// inputs the value from the last cycle (NewValue from last cycle)
        /// </summary>
        public double OldValue
        {
            get
            {
                // The port must be connected before this is read, because connection is
                // dereferenced directly.
                double returnValue = connection.OldValue;
                // OldValue calls AddIfNewer while NewValue calls WriteLog. Each is reached only
                // when LogThis is set.
                if (LogThis) logValueHandler.AddIfNewer(info, returnValue);
                return returnValue;
            }
        }

        /// <summary>
        /// gets or sets the (new) value of this port
        /// </summary>
        public double NewValue
        {
            get
            {
                double returnValue = connection.NewValue;
                if (LogThis) logValueHandler.WriteLog(returnValue, info);
                return returnValue;
            }
            set
            {
                // The value is logged even when the port is unconnected, but then the write itself
                // goes nowhere.
                if (LogThis) logValueHandler.WriteLog(value, info);
                if (connection != null)
                {
                    connection.NewValue = value;
                }
            }
        }

        /// <summary>
        /// tells the port to initialise itself (this is subject to resolve)
        /// </summary>
        public override void Initialise()
        {
            // Averaged logging is used here, unlike Port<T>, which creates its handler without a
            // value type.
            if (LogThis) logValueHandler = new LogValueHandler(this, info, LogValueType.Average);
       }

        /// <summary>
        /// connects this port
        /// </summary>
        /// <param name="connection">the outgoing connection of another port</param>
        public override void SetConnection(Connection connection)
        {
            base.SetConnection(connection);
            // This check runs after base.SetConnection. Only double connections are accepted.
            if (connection.DataType != typeof(double))
                throw new SimulationFrameworkException("Cannot connect " + this.Name + " with " + connection.Name + " because of incoherent data types.");
            // A context mismatch throws only when ExceptionHandling allows warnings. Otherwise the
            // connection is made anyway.
            if (connection.Context != this.contextType)
            {
                SimulationFrameworkWarning exceptionContext = new SimulationFrameworkWarning("Cannot connect " + this.FullName + " with context type " + contextType.Name + " with "
                                  + connection.Name + " with context type " + connection.Context.Name + " because of incoherent context types.");
                if (ExceptionHandling.StopOnException(typeof(SimulationFrameworkWarning)))
                    throw exceptionContext;
            }
            // This line is reached only after DataType was found to be double.
            this.connection = (Connection<double>)connection;
        }

        /// <summary>
        /// creates a new connection for this port
        /// </summary>
        /// <returns>a new connection</returns>
        public override Connection MakeConnection()
        {
            base.MakeConnection();
            // The new connection carries this port's full name and context, which other ports
            // check in SetConnection.
            connection = new Connection<double>(this.FullName, info, this.contextType);
            return connection;
        }

        /// <summary>
        /// returns simulation data for this port
        /// </summary>
        /// <returns>simulation data as string</returns>
        public override string Log()
        {
            return logValueHandler.Log(info);
        }

        /// <summary>
        /// This needs the same handler set up in Initialise as Log.
        /// </summary>
        protected internal override string Log3600()
        {
            return logValueHandler.Log3600(info);
        }

        /// <summary>
        /// the protected connection object
        /// </summary>
        protected Connection<double> connection;
    }
    #endregion
}
