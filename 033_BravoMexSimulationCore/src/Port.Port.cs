using PVModelling.DiffuseModel;
using System;
using System.Globalization;

namespace BravoMex.Simulation.Core
{
    #region GenericPort<T>
    /// <summary>
    /// a (sub-)component port that contains an object for simulation data transportation (basic for strends)
    /// </summary>
    /// <typeparam name="T">the object type to transport</typeparam>
    public class Port<T> : Port
    {
        private LogValueHandler logValueHandler;
        /// <summary>
        /// initialises a new instance of the Port class
        /// </summary>
        /// <param name="c">the owner component</param>
        /// <param name="n">the name of the port</param>
        /// <param name="i">the simulation info</param>
        /// <param name="contextType">the context type of the port</param>
        /// <param name="classification">the classification of the port</param>
        public Port(Component c, string n, SimulationInfo i, ContextType contextType, PortClassification classification) : base(c, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
        }

        /// <summary>
        /// initialises a new instance of the Port class
        /// </summary>
        /// <param name="c">the owner component</param>
        /// <param name="n">the name of the port</param>
        /// <param name="i">the simulation info</param>
        /// <param name="contextType">the context type of the port</param>
        public Port(Component c, string n, SimulationInfo i, ContextType contextType) : this(c, n, i, contextType, PortClassification.Neutral) { }

        public Port(Component c, string n, SimulationInfo i, PortClassification classification) : this(c, n, i, Contexts.Unspecific, classification) { }

        public Port(Component c, string n, SimulationInfo i) : this(c, n, i, Contexts.Unspecific, PortClassification.Neutral) { }

        /// <summary>
        /// initialises a new instance of the Port class
        /// </summary>
        /// <param name="sc">the owner subcomponent</param>
        /// <param name="n">the name of the port</param>
        /// <param name="i">the simulation info</param>
        /// <param name="contextType">the context type of the port</param>
        /// <param name="classification">the classification of the port</param>
        public Port(SubComponent sc, string n, SimulationInfo i, ContextType contextType, PortClassification classification) : base(sc, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
        }

        /// <summary>
        /// initialises a new instance of the Port class
        /// </summary>
        /// <param name="sc">the owner subcomponent</param>
        /// <param name="n">the name of the port</param>
        /// <param name="i">the simulation info</param>
        /// <param name="contextType">the context type of the port</param>
        public Port(SubComponent sc, string n, SimulationInfo i, ContextType contextType) : this(sc, n, i, contextType, PortClassification.Neutral) { }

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
            get { return connection == null ? false : connection.NewValueAvailable; }
        }

        /// <summary>
        /// inputs the value from the last cycle (NewValue from last cycle) and stores it for output in the next cycle
        /// </summary>
        public T OldValue
        {
            get
            {
                T returnValue = connection.OldValue;
                // The old value is recorded only when no new value arrived, so a NewValue already
                // read this cycle stays the logged one.
                if (LogThis && !NewValueAvailable) loggedValue = returnValue;
                return returnValue;
            }
        }

        /// <summary>
        /// gets or sets the (new) value of this port.
        /// This value will then be stored.
        /// </summary>
        public T NewValue
        {
            get
            {
                T returnValue = connection.NewValue;
                // Each read or write replaces loggedValue, so Log reports the most recent value.
                if (LogThis) loggedValue = returnValue;
                return returnValue;
            }
            set
            {
                if (LogThis) loggedValue = value;
                // Without a connection the value is still logged but not passed on.
                if (connection != null) connection.NewValue = value; 
            }
        }

        /// <summary>
        /// tells the port to initialise itself (this is subject to resolve)
        /// </summary>
        public override void Initialise()
        {
            // setup log 
            if (LogThis)
            {
                // if is connected, take it old value as loggedValue
                if (this.connection != null)
                {
                    // A connected port starts its log from the connection's previous value.
                    loggedValue = this.connection.OldValue;
                }
                // if not connected, take the initial value of the context type
                else if (contextType.InitialValue != "")
                {
                    // An unconnected port starts from the context default, parsed with the
                    // invariant culture like Parameter<T>.
                    loggedValue = (T)Convert.ChangeType(contextType.InitialValue, typeof(T), CultureInfo.InvariantCulture);
                }
                else
                    loggedValue = default(T);
            }

            // mak log variable
            if (LogThis) logValueHandler = new LogValueHandler(this, info);

            // Ports carrying LinearInterpolation values log nothing. Before Initialise runs, this
            // flag is false.
            interpolationSignal = (typeof(T) == typeof(LinearInterpolation)) ? true : false;
        }

        /// <summary>
        /// connects this port
        /// </summary>
        /// <param name="connection">the outgoing connection of another port</param>
        public override void SetConnection(Connection connection)
        {
            base.SetConnection(connection);
            // Connections declared as object pass this check, but only a Connection<T> is taken
            // below.
            if (connection.DataType != typeof(T) && connection.DataType != typeof(System.Object))
                throw new SimulationFrameworkException("Cannot connect " + this.Name + " with " + connection.Name + " because of incoherent data types.");
            if (connection.Context != this.contextType)
            {
                SimulationFrameworkWarning exceptionContext = new SimulationFrameworkWarning("Cannot connect " + this.FullName + " with context type " + contextType.Name + " with "
                                  + connection.Name + " with context type " + connection.Context.Name + " because of incoherent context types.");
                // A context mismatch throws only when ExceptionHandling allows warnings.
                if (ExceptionHandling.StopOnException(typeof(SimulationFrameworkWarning)))
                    throw exceptionContext;
            }
            // If the cast fails, the port cannot use the connection and the data types are
            // reported as incoherent.
            try
            {
                this.connection = (Connection<T>)connection;
            }
            catch (InvalidCastException)
            {
                throw new SimulationFrameworkException("Cannot connect " + this.Name + " with " + connection.Name + " because of incoherent data types.");
            }
        }

        /// <summary>
        /// creates a new connection for this port
        /// </summary>
        /// <returns>a new connection</returns>
        public override Connection MakeConnection()
        {
            base.MakeConnection();
            // The connection takes this port's full name and context for the checks made by
            // connecting ports.
            connection = new Connection<T>(this.FullName, info, this.contextType);
            return connection;
        }

        /// <summary>
        /// returns simulation data for this port
        /// </summary>
        /// <returns>simulation data as string</returns>
        public override string Log()
        {
            // LinearInterpolation ports return empty text, and the handler is not touched.
            if (interpolationSignal)
                return "";
            else
                return logValueHandler.LogUnknownType(loggedValue == null ? "" : loggedValue.ToString());
        }

        /// <summary>
        /// The hourly log is the same text as Log.
        /// </summary>
        protected internal override string Log3600()
        {
            return Log();
        }

        /// <summary>
        /// the protected connection object
        /// </summary>
        protected Connection<T> connection;

        /// <summary>
        /// This holds the last value read or written. Log turns it into text with ToString.
        /// </summary>
        private T loggedValue = default(T);
        private bool interpolationSignal = false;
    }
    #endregion
}
