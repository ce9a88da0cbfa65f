using System;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Property of an object. Only represents the type and the unit so that other vehicle systems (cars, AFB, ...) can work in the used unit.
    /// </summary>
    /// <remarks>State Variables in Simulink blocks are implemented when needed or used. STATE_VALUEs are calibrateable.</remarks>
    public abstract class StateVariable : IStateVariable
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
        /// Variable name
        /// </summary>
        private string name;
        /// <summary>
        /// Parent name as <see cref="Component.Name"/>
        /// </summary>
        private string parentName;
        /// <summary>
        /// Initialised status indication.
        /// </summary>
        protected bool initialised;

        /// <summary>
        /// If set log file entries are made when the component/subcomponent 
        /// simulates a cycle or initialises.
        /// </summary>
        private bool logThis;

        /// <summary>
        /// Log function for external interfaces.
        /// </summary>
        /// <returns>Returns the name and the value(s) of this variable as string.</returns>
        protected internal abstract string Log();

        /// <summary>
        /// Log function for external interfaces.
        /// </summary>
        /// <returns>Returns the name and the value(s) of this variable as string.</returns>
        protected internal abstract string Log3600();

        /// <summary>
        /// Set the value of this StateVariable via a string value.
        /// </summary>
        /// <param name="textValue">String with the inital value.</param>
        protected internal abstract void SetInitalValueFromString(string textValue);

        /// <summary>
        /// Returns the inital value of this StateVariable as string. This method is used in the TestRig to output the variables (if logged) 
        /// in a way that can directly be used as an XML parameter file.
        /// </summary>
        /// <returns>inital value of the StateVariable in string form.</returns>
        protected internal abstract string InitalValueAsString();
        
        /// <summary>
        /// Interface to initialise the variable.
        /// </summary>
        protected internal abstract void Initialise();
        /// <summary>
        /// Interface to remember the value for the current cycle in case it gets changed by a remove loop.
        /// </summary>
        protected internal abstract void RememberValue();
        /// <summary>
        /// Inteface to forget the value of the current cycle when the cycle gets deleted.
        /// </summary>
        protected internal abstract void ForgetValue();
        /// <summary>
        /// Inteface to forget a remembered/saved value at a specific index.
        /// </summary>
        protected internal abstract void ForgetValue(int i);
        /// <summary>
        /// Interface to reset the value to an earlier remembered value (using an index).
        /// </summary>
        protected internal abstract void Reset(int i);

        /// <summary>
        /// common constructor. Do not use directly. Called by derived constructors.
        /// </summary>
        /// <param name="n">name of the variable.</param>
        private StateVariable(string n, SimulationInfo i)
        {
            // Runs before the public constructors register the variable, so name and info are set
            // whenever the parent's list sees it.
            name = n;
            info = i;
        }

        /// <summary>
        /// Constructor to create a variable as a standard component variable.
        /// </summary>
        /// <param name="c">Name of the parent component</param>
        /// <param name="n">Name of this variable</param>
        protected StateVariable(Component c, string n, SimulationInfo i) : this(n, i)
        {
            // FullName is parentName + "." + name. A variable "t" on component "Brake" becomes
            // "Brake.t".
            parentName = c.Name;
            // Registration happens inside the base constructor, so the variable is listed before
            // any derived constructor body runs. Duplicate names are not checked here.
            c.StateVariablesOfComponent.Add(this);
        }

        /// <summary>
        /// Constructor to create a variable as part of a <see cref="SubComponent"/>
        /// </summary>
        /// <param name="sc">Name of the <see cref="SubComponent"/></param>
        /// <param name="n">Name of this variable</param>
        protected StateVariable(SubComponent sc, string n, SimulationInfo i)
            : this(n, i)
        {
            // The parent name comes from the owning component, so sub-component variables share
            // the component's FullName prefix.
            parentName = sc.ParentName;
            // Only the sub-component list is updated. Component.Initialise later merges it into
            // the component-wide list.
            sc.StateVariables.Add(this);
        }

        /// <summary>
        /// Context of the variable
        /// </summary>
        public ContextType Context { get { return contextType; } }

        /// <summary>
        /// Name of the variable
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Composition wide unique full name of this variable.
        /// </summary>
        public string FullName { get { return parentName + "." + name; } }

        /// <summary>
        /// Indicates if some value of this StateVariable are logged.
        /// </summary>
        public bool LogThis { get { return logThis; } set { logThis = value; } }

        /// <summary>
        /// Indicates if some value of this StateVariable are logged.
        /// </summary>
        public bool Logging { get { return LogThis; } }

        /// <summary>
        /// Inital value of this StateVariable in string form.
        /// </summary>
        public string InitialValueString { get { return InitalValueAsString(); } }

        /// <summary>
        /// Returns the Unit of this StateVariable or the string "No Unit"
        /// </summary>
        public string Unit { get { return contextType.Unit; } }
    }
}
