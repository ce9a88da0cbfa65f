namespace BravoMex.Simulation.Core
{
    public abstract class StateVariable : IStateVariable
    {
        /// <summary>
        /// Information of the actual simulation step like Timer, step size, seed, ... (information of SimulationInfo class)
        /// </summary>
        protected SimulationInfo info;

        /// <summary>
        /// The type of the state variable.
        /// </summary>
        protected ContextType contextType;

        private string myName;
        private string CompName;

        /// <summary>
        /// The value of a state variable will be written every DeltaTime or every ObserverInterval.
        /// </summary>
        protected bool initialised;

        protected internal abstract string Log();
        protected internal abstract string Log3600();
        protected internal abstract void SetInitalValueFromString(string textValue);
        protected internal abstract string InitalValueAsString();
        protected internal abstract void Initialise();
        protected internal abstract void RememberValue();
        protected internal abstract void ForgetValue();
        protected internal abstract void ForgetValue(int i);
        protected internal abstract void Reset(int i);

        /// <summary>
        /// A private constructor shared by the others. Every state variable has a name and a
        /// SimulationInfo, and also an owner added by one of the protected constructors.
        /// </summary>
        private StateVariable(string n, SimulationInfo i)
        {
            myName = n;
            info = i;
        }

        /// <summary>
        /// Constructor of the StateVariable class.
        /// </summary>
        /// <param name="c">Part of the component in which this state variable is defined.</param>
        /// <param name="n">Name of the state variable.</param>
        /// <param name="i">Information of the actual simulation step like Timer, step size, seed, ... (information of SimulationInfo class)</param>
        protected StateVariable(Component c, string n, SimulationInfo i) : this(n, i)
        {
            CompName = c.Name;
            // Construction adds the variable to the component's list. It must not be added again.
            c.StateVariablesOfComponent.Add(this);
        }

        /// <summary>
        /// Constructor of the StateVariable class.
        /// </summary>
        /// <param name="sc">Part of the subcomponent in which this state variable is defined.</param>
        /// <param name="n">Name of the state variable.</param>
        /// <param name="i">Information of the actual simulation step like Timer, step size, seed, ... (information of SimulationInfo class)</param>
        protected StateVariable(SubComponent sc, string n, SimulationInfo i) : this(n, i)
        {
            // The full name uses the subcomponent's parent name. Variables from two subcomponents
            // under the same parent can therefore share a prefix.
            CompName = sc.ParentName;
            sc.StateVariables.Add(this);
        }

        /// <summary>
        /// Gets the context of a state variable.
        /// </summary>
        public ContextType Context
        {
            get { return contextType; }
        }

        /// <summary>
        /// Gets the name of a state variable.
        /// </summary>
        public string Name
        {
            get { return myName; }
        }

        /// <summary>
        /// Gets the full name of a state variable (including component name).
        /// </summary>
        public string FullName
        {
            get { return CompName + "." + myName; }
        }
        /// <summary>
        /// If this is set to <b>true</b>, this state variable will be displayed in charts.
        /// </summary>
        private bool myLogIt = false;
        public bool LogThis
        {
            get { return myLogIt; }
            set { myLogIt = value; }
        }

        /// <summary>
        /// If this is set to <b>true</b>, this state variable will be displayed in charts.
        /// That's needed for using state variables in connections.
        /// </summary>
        /// <returns>Returns <b>true</b> if the state variable is logging</returns>
        public bool Logging
        {
            get { return LogThis; }
        }

        public string InitialValueString
        {
            get
            {
                return InitalValueAsString();
            }
        }


        public string Unit
        {
            get
            {
                // This throws if a derived class never sets contextType.
                return contextType.Unit;
            }
        }


    }

}
