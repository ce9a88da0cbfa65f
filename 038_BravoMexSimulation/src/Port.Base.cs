using System;
using BravoMex.Simulation;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Port input or output
    /// </summary>
    public abstract class Port : IPort
    {
        /// <summary>
        /// Global simulation information
        /// </summary>
        protected SimulationInfo info;

        // Unit information for the port
        /// <summary>
        /// Context type
        /// </summary>
        protected ContextType contextType;
         
        /// <summary>
        /// Port classification and type
        /// </summary>
        protected PortClassification classification;

        /// <summary>
        /// Unique within the component, could actually be the name of the port in the code, e.g. "m" in "Port M".
        /// <para>There are then the following name options.</para>
        /// <para>- In Simulink blocks the specific signal names of the ports are exposed. Theses declared in the 
        /// Simulink S-Function wrapper of this block.</para>
        /// <para>- C# simulations do not uses this unique port names.</para>
        /// <para>- During C# composition signle ports still are only refferred to by the name property only. However
        /// during C# initialisation the <see cref="FullName"/> property the number of 
        /// ports connected to any given C# port is retrieved.</para>
        /// <para>- Finally "Signal" names are used in Simulink initialisation file. We must make sure that these signals 
        /// names are unique overall and they all must match a different C# port FullName or be defined by a <see cref="Constant"/>
        /// or <see cref="StateVariable"/>.</para>
        /// <para>The port of type <see cref="SubComponentPort"/> does not need a port to be specifically visible to the 
        /// CnC system.</para>
        /// <para>This two modifications greatly reduced the number of ports visible to the CnC system on widely used C# 
        /// components like the <see cref="MassPortHandler"/></para>
        /// </summary>
        private string name;

        /// <summary>
        /// Not unique within one Componet. 
        /// It is the name of the parent component not the sub-component.
        /// </summary>
        private string parentName;

        /// <summary>
        /// Enables or disables logging for this port
        /// </summary>
        private bool logThis;

        /// <summary>
        /// Tells if there is a new value for this port for the current iteration,
        /// or for the next iteration (mainly used for <see cref="SubComponentPort"/>)
        /// </summary>
        public abstract bool NewValueAvailable { get; }

        /// <summary>
        /// Returns the current connection of this port.
        /// </summary>
        public abstract Connection Connection { get; }

        /// <summary>
        /// Log string for the currently connected signal
        /// </summary>
        /// <returns>Console conform log string</returns>
        protected internal abstract string Log();

        /// <summary>
        /// Log as 3600 log, usually hex value for the currently connected signal
        /// </summary>
        /// <returns>Hex string</returns>
        protected internal abstract string Log3600();

        /// <summary>
        /// interface to initialise the port. Must be implemented by the port specific class.
        /// </summary>
        protected internal abstract void Initialise();

        /// <summary>
        /// Constructor -> called by the derived constructors.
        /// </summary>
        /// <param name="n">Port name</param>
        private Port(string n, SimulationInfo i)
        {
            // Runs before the public constructors record the parent, so name and info are set
            // whenever the parent's list sees this port.
            name = n;
            info = i;
        }

        /// <summary>
        /// Constructor for a standard component port.
        /// </summary>
        /// <param name="c">Parent component</param>
        /// <param name="n">Port name</param>
        protected Port(Component c, string n, SimulationInfo i)
            : this(n, i)
        {
            // FullName is parentName + "." + name, so a port named "m" on component "Engine" gets
            // the FullName "Engine.m".
            parentName = c.Name;
            // Registration happens here, inside the base constructor, so the port is in the
            // parent's list before any derived constructor body runs. Each construction adds one
            // more entry, and the list does not check for duplicates.
            c.PortsOfComponent.Add(this);
        }

        /// <summary>
        /// Constructor for a standard component port with a classification
        /// </summary>
        /// <param name="c">Parent component</param>
        /// <param name="n">Port name</param>
        /// <param name="classification">For classification</param>
        protected Port(Component c, string n, SimulationInfo i,
                    PortClassification classification)
            : this(c, n, i)
        {
            // Chains to the plain component constructor first, so the port is already registered
            // with its parent when the classification is stored.
            this.classification = classification;
        }

        /// <summary>
        /// Constructor for a port of a <see cref="SubComponent"/>.
        /// </summary>
        /// <param name="sc">Sub-component that this port belongs to.</param>
        /// <param name="n">Name of the port (simple name without the "FullName")</param>
        protected Port(SubComponent sc, string n, SimulationInfo i)
            : this(n, i)
        {
            // For a sub-component port the parent name is the owning component's name, not the
            // sub-component's. Ports of two sub-components in the same component therefore share
            // one FullName prefix.
            parentName = sc.ParentName;
            // Only the sub-component's list is touched here. The component sees this port after
            // Initialise copies sub-component ports into its combined list.
            sc.Ports.Add(this);
        }

        /// <summary>
        /// Constructor for a port of a <see cref="SubComponent"/>.
        /// </summary>
        /// <param name="sc">Sub-component that this port belongs to.</param>
        /// <param name="n">Name of the port (simple name without the "FullName")</param>
        protected Port(SubComponent sc, string n, SimulationInfo i,
            PortClassification classification)
            : this(sc, n, i)
        {
            // Registration in the sub-component's list has already happened through the chained
            // constructor.
            this.classification = classification;
        }

        /////////////////////////////
        // Properties
        /////////////////////////////

        /// <summary>
        /// type of the port
        /// </summary>
        public ContextType Context { get { return contextType; } }

        /// <summary>
        /// communication possibility of the port: Data exchange only (UPortClass_VALUE) or
        /// additionally physical connection possible (UPortClass_PC)
        /// </summary>
        public PortClassification Classification { get { return classification; } }

        /// <summary>
        /// Port name within its parent component
        /// </summary>
        public string Name { get { return name; } }
        /// <summary>
        /// Indicates if some value of this StateVariable are logged.
        /// </summary> 
        public bool Logging { get { return LogThis; } }

        /// <summary>
        /// Port name within the composition i.E. FullName w/o the NAME property
        /// </summary>
        public string FullName { get { return parentName + "." + name; } }

        /// <summary>
        /// Toggles the logging of a port
        /// </summary>
        public bool LogThis { get { return logThis; } set { logThis = value; } }

        /// <summary>
        /// Called by CnC composition algorithem for every port, connections can (and should) be checked.
        /// </summary>
        /// <param name="c">Connection pointer to make connection with</param>
        protected internal virtual void SetConnection(Connection c)
        {
            // A second SetConnection on a port that is already connected raises a warning.
            // ExceptionHandling decides whether it is thrown or dropped. The base method never
            // stores c, so derived classes must keep the new connection themselves.
            if (Connection != null)
            {
                // This reads c.Name, so a null c with an existing connection fails here before any
                // warning is raised.
                SimulationFrameworkWarning exc = new SimulationFrameworkWarning("Connection for Port " + Name + " has changed. New Connection: " + c.Name + ", old Connection: " + Connection.Name + " has already been connected.");
                // When the handler does not ask for a throw, the call simply returns and the
                // caller goes on.
                if (ExceptionHandling.Throw(exc.GetType()))
                    throw exc;
            }
        }

        /// <summary>
        /// Generic connection framework routine for composing ports. Call it to get the connection to make <b>Cnc</b> sort everything out.
        /// </summary>
        /// <returns>Returns the connection</returns>
        protected internal virtual Connection MakeConnection()
        {
            // A port allows one connection. Asking again while one exists raises the warning, or
            // only returns the existing one if the handler does not throw.
            if (Connection != null)
            {
                SimulationFrameworkWarning exc = new SimulationFrameworkWarning("Port " + Name + " only allows a single connection. The new Connection has been canceled cause " + Connection.Name + " has already been connected.");
                if (ExceptionHandling.Throw(exc.GetType()))
                    throw exc;
            }
            // Null if nothing is connected yet. Derived classes decide whether to create a
            // connection in that case.
            return Connection;
        }
    }
}
