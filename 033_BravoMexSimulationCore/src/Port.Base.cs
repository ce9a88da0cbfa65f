using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// All ports (inputs and outputs) of the components are instances of the Port class.
    /// Ports are either inputs or outputs of components and indicate a nonnegative level of capacitive flow transported 
    /// through a particular connection point (i.e. port). The direction of an effort variable and a flow variable
    /// associated with the same port are always opposite.
    /// </summary>
    /// <example>
    /// For example for a thermal component, the set of effort-flow variables consists of pairs 
    /// of temperature (the effort) and heat flow rate (the flow).
    /// </example>
    public abstract class Port : IPort
    {
        protected SimulationInfo info;

        /// <summary>
        /// The type of "thing" the port can handle (e.g. temperature, power)
        /// </summary>
        protected ContextType contextType;
        protected PortClassification classification;

        private string myName;
        private String CompName;

        private bool myLogIt = false;


        public abstract bool NewValueAvailable { get; }
        /// <summary>
        /// Gets the connection between component ports.
        /// </summary>
        public abstract Connection Connection { get; }

        #region << virtual/abstract methods >>
        /// <summary>
        /// Returns the result(s) aggregated from at least in one logging time step.
        /// </summary>
        /// <returns>Log value as a string</returns>
        public abstract String Log();
        protected internal abstract String Log3600();
        /// <summary>
        /// <b>Don't use this</b> this can be used in subclasses: e.g. Initialise clears queues etc...(DG-ID)
        /// </summary>
        public abstract void Initialise();


        #endregion

        /// <summary>
        /// Every public route goes through this constructor. The component constructors then record
        /// the owner's name and add the port to that owner's list.
        /// </summary>
        private Port(string n, SimulationInfo i)
        {
            myName = n;
            info = i;
        }
        /// <summary>
        /// Constructor for component port of type input.
        /// </summary>
        /// <param name="c">Component where the port is located</param>
        /// <param name="n">Name of the port.</param>
        /// <param name="i">SimulationInfo containing simulation clock and other informations</param>
        /// <remarks>
        /// Connections can be retrieved automatically in Whole-Model-Context.
        /// For more sophisticated Initialisation (e.g. for the resource system), overload the
        /// Initialise() Method.
        /// </remarks>
        protected Port(Component c, String n, SimulationInfo i)
            : this(n, i)
        {
            CompName = c.Name;
            // Building a port is enough to register it with its component. Do not add it again.
            c.PortsOfComponent.Add(this);
        }

        /// <summary>
        /// Constructor for component port of type input/output.
        /// </summary>
        /// <param name="c">Component where the port is located</param>
        /// <param name="n">Name of the port.</param>
        /// <param name="i">SimulationInfo containing simulation clock and other informations</param>
        /// <param name="classification">Classification of the port</param>
        /// <remarks>
        /// Connections can be retrieved automatically in Whole-Model-Context.
        /// For more sophisticated Initialisation (e.g. for the resource system), overload the
        /// Initialise() Method.
        /// </remarks>
        protected Port(Component c, String n, SimulationInfo i, PortClassification classification)
            : this(c, n, i)
        {
            this.classification = classification;
        }

        /// <summary>
        /// Constructor for subcomponent port of type input.
        /// </summary>
        /// <param name="c">Subcomponent where the port is located</param>
        /// <param name="n">Name of the port</param>
        /// <param name="i">SimulationInfo containing simulation clock and other informations</param>
        /// <remarks>
        /// Connections can be retrieved automatically in Whole-Model-Context.
        /// For more sophisticated Initialisation (e.g. for the resource system), overload the
        /// Initialise() Method.
        /// </remarks>
        protected Port(SubComponent sc, String n, SimulationInfo i)
            : this(n, i)
        {
            // For a subcomponent, the full name uses the parent's name, not the subcomponent's own
            // name.
            CompName = sc.ParentName;
            sc.Ports.Add(this);
        }

        /// <summary>
        /// Constructor for subcomponent port of type input/output.
        /// </summary>
        /// <param name="c">Subcomponent where the port is located</param>
        /// <param name="n">Name of the port</param>
        /// <param name="i">SimulationInfo containing simulation clock and other informations</param>
        /// <param name="classification">Classification of the port</param>
        /// <remarks>
        /// Connections can be retrieved automatically in Whole-Model-Context.
        /// For more sophisticated Initialisation (e.g. for the resource system), overload the
        /// Initialise() Method.
        /// </remarks>
        protected Port(SubComponent sc, String n, SimulationInfo i, PortClassification classification)
            : this(sc, n, i)
        {
            this.classification = classification;
        }

        /// <summary>
        /// Gets the context of the port (if the port is temperature, heat flowrate etc).
        /// </summary>
        public ContextType Context
        {
            get { return contextType; }
        }

        /// <summary>
        /// Gets the classification of the port (inputs or outputs).
        /// </summary>
        public PortClassification Classification
        {
            get { return classification; }
        }

        /// <summary>
        /// Gets the name of the port.
        /// </summary>
        public String Name
        {
            get { return myName; }
        }

        /// <summary>
        /// Gets the information if the port is logged.
        /// </summary>
        /// <returns> Returns <b>true</b> if the Port is logged.</returns>
        public bool Logging
        {
            get { return LogThis; }
        }

        /// <summary>
        /// Gets the full name of the port (including component name).
        /// </summary>
        public String FullName
        {
            get { return CompName + "." + myName; }
        }

        /// <summary>
        /// Gets or sets the option to log this port or not.
        /// </summary>
        public bool LogThis
        {
            get { return myLogIt; }
            set { myLogIt = value; }
        }

        /// <summary>
        /// Sets the connection between two component ports.
        /// </summary>
        /// <param name="c">Connection</param>
        public virtual void SetConnection(Connection c)
        {

            // Connection is abstract, and the derived classes decide when it is set. This base
            // method only checks for an existing connection and warns. It never stores c.
            if (Connection != null)
            { // shouldn't happen, just in case
                SimulationFrameworkWarning e = new SimulationFrameworkWarning(
                    "Port " + Name + " at Component " + c.Name + " is already connected to " + Connection.Name + " .");
                if (ExceptionHandling.StopOnException(e.GetType()))
                    throw (e);
            }
        }

        /// <summary>
        /// Makes the connection between two component ports.
        /// </summary>
        /// <returns>Connection</returns>
        public virtual Connection MakeConnection()
        {
            // An existing connection triggers the warning. Unless that warning is thrown, the
            // existing connection is returned as it is.
            if (Connection != null)
            {
                SimulationFrameworkWarning e = new SimulationFrameworkWarning(
                    "Port " + Name + " is already connected to " + Connection.Name + " .");
                if (ExceptionHandling.StopOnException(e.GetType()))
                    throw (e);
            }
            // The base method creates nothing, so it returns whatever the derived class's
            // Connection holds, which may be null.
            return Connection;
        }
    }

}
