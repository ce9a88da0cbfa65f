namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for AveragePort.
    /// </summary>
    public class AveragePort : Port
    {
        private LogValueHandler logValue;
        /// <summary>
        /// This stays null until SetConnection or MakeConnection runs; the NewValue setter and
        /// NewValueAvailable allow for that, but OldValue and the NewValue getter do not.
        /// </summary>
        protected Connection<double> connection;

        /// <summary>
        /// AveragePort constructor.
        /// </summary>
        /// <param name="c">Port component</param>
        /// <param name="n">Port name</param>
        /// <param name="i">Port simulationInfo</param>
        /// <param name="contextType">Port context</param>
        /// <param name="classification">Port classification</param>
        public AveragePort(Component c, string n, SimulationInfo i, ContextType contextType, PortClassification classification) : base(c, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
        }

        /// <summary>
        /// AveragePort constructor.
        /// </summary>
        /// <param name="c">Port component</param>
        /// <param name="n">Port name</param>
        /// <param name="i">Port simulationInfo</param>
        /// <param name="contextType">Port context</param>
        public AveragePort(Component c, string n, SimulationInfo i, ContextType contextType) : this(c, n, i, contextType, PortClassification.Neutral)
        {

        }

		/// <summary>
		/// AveragePort constructor.
		/// </summary>
		/// <param name="sc">Port component</param>
		/// <param name="n">Port name</param>
		/// <param name="i">Port simulationInfo</param>
		/// <param name="contextType">Port context</param>
		/// <param name="classification">Port classification</param>
		public AveragePort(SubComponent sc, string n, SimulationInfo i, ContextType contextType, PortClassification classification) : base(sc, n, i)
		{
			this.contextType = contextType;
			this.classification = classification;
		}

		/// <summary>
		/// AveragePort constructor.
		/// </summary>
		/// <param name="sc">Port component</param>
		/// <param name="n">Port name</param>
		/// <param name="i">Port simulationInfo</param>
		/// <param name="contextType">Port context</param>
		public AveragePort(SubComponent sc, string n, SimulationInfo i, ContextType contextType) : this(sc, n, i, contextType, PortClassification.Neutral)
		{

		}
		
		/// <summary>
        /// Connection property
        /// </summary>
        public override Connection Connection
        {
            get
            {
                return connection;
            }
        }

        /// <summary>
        /// NewValueAvailable property
        /// </summary>
        public override bool NewValueAvailable
        {
            get
            {
                // An unconnected port reports no new value instead of throwing.
                return (connection != null && connection.NewValueAvailable);
            }
        }

        /// <summary>
        /// OldValue property
        /// </summary>
        public double OldValue
        {
            get
            {
                double old = connection.OldValue;
                // AddIfNewer records the value only when it is newer, so repeated reads in one
                // step are not logged twice.
                if (LogThis)
                {
                    // logValue exists only if LogThis was true when Initialise ran; turning
                    // LogThis on later makes this dereference null.
                    logValue.AddIfNewer(info, old);
                }
                return old;
            }
        }

        /// <summary>
        /// NewValue property
        /// </summary>
        public double NewValue
        {
            get
            {
                double val = connection.NewValue;
                if (LogThis)
                {
                    // Both reading and writing log the value, so a port that is both read and
                    // written logs it on each access.
                    logValue.WriteLog(val, info);
                }
                return val;
            }
            set
            {
                if (LogThis)
                {
                    logValue.WriteLog(value, info);
                }
                // A write with no connection is still logged but goes nowhere else.
                if (connection != null)
                {
                    connection.NewValue = value;
                }
            }
        }

        /// <summary>
        /// Initialise logValue if LogThis
        /// </summary>
        protected internal override void Initialise()
        {
            if (LogThis)
            {
                logValue = new LogValueHandler(this, info, LogValueType.Average);
            }
        }

        /// <summary>
        /// Sets the connection.
        /// </summary>
        /// <param name="connection">New connection</param>
        protected internal override void SetConnection(Connection connection)
        {
            // The base call runs before the type check, so any base bookkeeping has already
            // happened when an incompatible connection throws.
            base.SetConnection(connection);

            if (connection.DataType != typeof(double))
            {
                throw new SimulationFrameworkException("AveragePort: " + Name + " is a type safe port. Connection " + connection.Name + " is not compatible (wrong type)");
            }

            // Contexts are singletons, so this compares by reference; a mismatch is only a warning
            // and throws only if ExceptionHandling is set to throw it.
            if (connection.Context != contextType)
            {
                SimulationFrameworkWarning ex = new SimulationFrameworkWarning("AveragePort: " + FullName + " mismatching context: Port has " + contextType.Name + ". Connection " + connection.Name +  " has " + connection.Context.Name  + " as context.");
                if (ExceptionHandling.Throw(typeof(SimulationFrameworkWarning)))
                {
                    throw ex;
                }
            }

            // The cast is safe because DataType was checked to be double above.
            this.connection = (Connection<double>)connection;
        }

        /// <summary>
        /// Allow the connection to be made when there is an internal connection.
        /// </summary>
        /// <returns></returns>
        protected internal override Connection MakeConnection()
        {
            base.MakeConnection();
            // The port owns the new connection, named after its full name and typed with its own
            // context, so the check in SetConnection matches.
            connection = new Connection<double>(FullName, info, contextType);
            return connection;
        }

        /// <summary>
        /// Logs the logValue
        /// </summary>
        protected internal override string Log()
        {
            // This relies on Initialise having created logValue; it throws when logging was off
            // during initialisation.
            return logValue.Log(info);
        }

        /// <summary>
        /// Logs the logValue at final timestep
        /// </summary>
        protected internal override string Log3600()
        {
            return logValue.Log3600(info);
        }
    }
}
