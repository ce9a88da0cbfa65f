using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BravoMex.Simulation 
{
    /// <summary>
    /// interface to the PHYSIM simulation, wrapping a component that links it to the composition.
    /// </summary>
    public abstract class Component : IComponent
    {
        /// <summary>
        /// Info object given at construction - basic framework functionalities
        /// </summary>
        protected SimulationInfo info;

        /// <summary>
        /// Loop counter that is used by <see cref="ForgetState(int)"/>, <see cref="RememberState"/>,
        /// and <see cref="Reset(int)"/>.
        /// </summary>
        protected int loop;

        /// <summary>
        /// List that reflects the nested calls of <see cref="RememberState"/> and the corresponding 
        /// restore loops. The first loop is active as soon as the Component exists in the CnC composition.
        /// </summary>
        private List<int> loopIndices;

        /// <summary>
        /// List with all <see cref="BravoMex.Simulation.IIterationPort"/> in this component.
        /// </summary>
        protected List<IIterationPort> iterationPorts;

        /// <summary>
        /// Name of the Component - has to be unique in the CnC configuration
        /// </summary>
        private string name;

        /// <summary>
        /// List of parameters of this component (=block)
        /// </summary>
        private List<Parameter> parameters;

        /// <summary>
        /// For faster parameter access.
        /// </summary>
        private Dictionary<string,Parameter> parameterDictionary = null;

        /// <summary>
        /// State variables of this block in a list
        /// </summary>
        private List<StateVariable> stateVariables;

        /// <summary>
        /// For faster state variable access.
        /// </summary>
        private Dictionary<string, StateVariable> stateVariableDictionary = null;

        /// <summary>
        /// Contains all <see cref="StateVariable"/>s of this <see cref="Component"/>.
        /// </summary>
        private List<StateVariable> stateVariablesOfAll = null;

        /// <summary>
        /// Contains all log-relevant <see cref="StateVariable"/>s of this <see cref="Component"/>.
        /// </summary>
        private List<StateVariable> stateVariablesOfLog = null;

        /// <summary>
        /// List with all <see cref="Port"/>s in this <see cref="Component"/>.
        /// </summary>
        private List<Port> inputOutputPorts;

        /// <summary>
        /// For faster port access.
        /// </summary>
        private Dictionary<string, Port> inputOutputPortDictionary = null;

        /// <summary>
        /// Contains all <see cref="Port"/>s of this <see cref="Component"/> (itself and <see cref="SubComponents"/>).
        /// </summary>
        private List<Port> portsOfAll = null;

        /// <summary>
        /// Contains all log-relevant <see cref="Port"/>s of this <see cref="Component"/>.
        /// </summary>
        private List<Port> portsOfLog = null;

        /// <summary>
        /// List with all <see cref="SubComponent"/>s in this <see cref="Component"/>.
        /// </summary>
        private List<SubComponent> subComponents;

        /// <summary>
        /// Simulates one time step of this component.
        /// </summary>
        /// <param name="requestedStepSize">Uses requestedStepSize for internal variable-step-size integration.</param>
        /// <param name="requestedNextStepSize">Sets requestedNextStepSize for the external composition</param>
        /// <returns>Success of simulation time step.</returns>
        protected internal abstract SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize);

        /// <summary>
        /// (abstract) constructor has to be called by all derived classes.
        /// </summary>
        /// <param name="name">Block name.</param>
        /// <param name="info">Simulation infos to be used.</param>
        protected Component(string name, SimulationInfo info)
        {
            // Every collection is created here, so the accessor properties and the Remember/Forget
            // methods never see a null list. The exceptions are the combined and log lists, which
            // Initialise and the first log call create.
            iterationPorts = new List<IIterationPort>();
            this.name = name;
            this.info = info;
            parameters = new List<Parameter>();
            stateVariables = new List<StateVariable>();
            inputOutputPorts = new List<Port>();
            subComponents = new List<SubComponent>();
            // The loop counter starts at 0. InitStates records this value as the first saved
            // entry.
            loop = 0;
            loopIndices = new List<int>();
        }

        /// <summary>
        /// The simulation info object passed with the constructor.
        /// </summary>
        public SimulationInfo Info { get { return info; } }

        /// <summary>
        /// Provides access to IterationPorts
        /// </summary>
        protected internal List<IIterationPort> IterationPorts
        {
            get { return iterationPorts; }
        }

        /// <summary>
        /// Name of the singleton component.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Parameters of this component.
        /// </summary>
        public List<Parameter> Parameters
        {
            get
            {
                return parameters;
            }
        }

        /// <summary>
        /// Returns a parameter with a certain name, or throws an exception if this parameter does not exist.
        /// </summary>
        protected internal Parameter GetParameter(string name)
        {
            // Built lazily on the first lookup. Parameters added to the list afterwards are never
            // picked up, because nothing sets the dictionary back to null.
            if (parameterDictionary == null)
            {
                parameterDictionary = new Dictionary<string, Parameter>();
                foreach (Parameter p in Parameters)
                {
                    // On duplicate names the first parameter in list order wins, and later ones
                    // with that name cannot be reached.
                    if (!parameterDictionary.ContainsKey(p.Name)) parameterDictionary.Add(p.Name, p);
                }
            }

            // A missing name is an error here. There is no null-returning variant for parameters.
            if (parameterDictionary.ContainsKey(name))
                return parameterDictionary[name];
            else
                throw new SimulationFrameworkException("The parameter " + name + " does not exist in " + Name + ".");
        }

        /// <summary>
        /// State variables of this <see cref="Component"/>.
        /// </summary>
        public List<StateVariable> StateVariablesOfComponent
        {
            get
            {
                return stateVariables;
            }
        }

        /// <summary>
        /// State variables of this <see cref="Component"/> and all of its <see cref="SubComponents"/>,
        /// collected during <see cref="Initialise"/>.
        /// </summary>
        internal List<StateVariable> StateVariables
        {
            get
            {
                return stateVariablesOfAll;
            }
        }

        /// <summary>
        /// Get a <see cref="StateVariable"/> of this <see cref="Component"/> or one of its <see cref="SubComponents"/>.
        /// </summary>
        protected internal StateVariable GetStateVariable(string name)
        {
            // The null check turns a missing name into an exception, for callers that require the
            // variable to exist.
            StateVariable result = TryToGetStateVariable(name);

            if (result == null)
            {
                throw new SimulationFrameworkException("There is no state variable with the name " + name + " in " + Name + ".");
            }

            return result;
        }

        /// <summary>
        /// Get a <see cref="StateVariable"/> of this <see cref="Component"/> or one of its <see cref="SubComponents"/>.
        /// </summary>
        protected internal StateVariable TryToGetStateVariable(string name)
        {
            // Built once. Variables registered after the first lookup stay invisible, since this
            // cache is never cleared.
            if (stateVariableDictionary == null)
            {
                stateVariableDictionary = new Dictionary<string, StateVariable>();

                // Own variables are entered first, so they win over sub-component variables with
                // the same short name.
                foreach (StateVariable sv in stateVariables)
                {
                    if (!stateVariableDictionary.ContainsKey(sv.Name))
                        stateVariableDictionary.Add(sv.Name, sv);
                }

                foreach (SubComponent sc in subComponents)
                {
                    foreach(StateVariable sv in sc.StateVariables)
                    {
                        // A sub-component variable is reachable by its short name only if no
                        // earlier entry took that name.
                        if (!stateVariableDictionary.ContainsKey(sv.Name))
                            stateVariableDictionary.Add(sv.Name, sv);
                        // The FullName entry lets a variable be reached even when its short name
                        // is shadowed. Sub-components share the component's prefix, though, so
                        // equal short names in two sub-components still collide, and the first one
                        // wins.
                        if (!stateVariableDictionary.ContainsKey(sv.FullName))
                            stateVariableDictionary.Add(sv.FullName, sv);
                    }
                }
            }

            if (stateVariableDictionary.ContainsKey(name))
            {
                return stateVariableDictionary[name];
            }

            // Null means the name was found under neither key.
            return null;
        }

        /// <summary>
        /// List of <see cref="Port"/>s of this <see cref="Component"/> only.
        /// </summary>
        public List<Port> PortsOfComponent
        {
            get
            {
                return inputOutputPorts;
            }
        }

        /// <summary>
        /// List of <see cref="Port"/>s of this <see cref="Component"/> and all its <see cref="SubComponents"/>,
        /// collected during <see cref="Initialise"/>.
        /// </summary>
        internal List<Port> Ports
        {
            get
            {
                return portsOfAll;
            }
        }

        /// <summary>
        /// Get a <see cref="Port"/> of this <see cref="Component"/> or one of its <see cref="SubComponents"/>.
        /// </summary>
        /// <param name="name">Name of the port.</param>
        protected internal Port GetPort(string name)
        {
            // The cached dictionary may be older than ports registered later. On a miss it is
            // thrown away and rebuilt once before the miss counts as an error.
            Port result = TryToGetPort(name);

            if (result == null)
            {
                // Clearing the cache forces TryToGetPort to rebuild it from the current lists.
                inputOutputPortDictionary = null;
                result = TryToGetPort(name);
                if (result == null)
                {
                    throw new SimulationFrameworkException("There is no port with the name " + name + " in " + Name + ".");
                }
            }

            return result;
        }

        /// <summary>
        /// Get a <see cref="Port"/> of this <see cref="Component"/> or one of its <see cref="SubComponents"/> that could be null.
        /// </summary>
        /// <param name="name">Name of the port.</param>
        protected internal Port TryToGetPort(string name)
        {
            // This path never rebuilds a stale cache itself. Only GetPort does that after a miss,
            // so a direct call can return null for a newly added port.
            if (inputOutputPortDictionary == null)
            {
                inputOutputPortDictionary = new Dictionary<string, Port>();

                foreach (Port p in inputOutputPorts)
                {
                    // Own ports are entered first and win name clashes with sub-component ports.
                    if (!inputOutputPortDictionary.ContainsKey(p.Name)) inputOutputPortDictionary.Add(p.Name, p);
                }

                foreach (SubComponent sc in subComponents)
                {
                    foreach (Port p in sc.Ports)
                    {
                        // Only short names are keyed for ports. A sub-component port whose name is
                        // already taken cannot be found through this lookup.
                        if (!inputOutputPortDictionary.ContainsKey(p.Name)) inputOutputPortDictionary.Add(p.Name, p);
                    }
                }
            }

            if (inputOutputPortDictionary.ContainsKey(name))
            {
                return inputOutputPortDictionary[name];
            }

            return null;
        }

        /// <summary>
        /// List of all <see cref="SubComponent"/>s of this <see cref="Component"/>.
        /// </summary>
        public List<SubComponent> SubComponents
        {
            get
            {
                return subComponents;
            }
        }

        /// <summary>
        /// Returns a string with all log informations of this <see cref="Component"/> and its <see cref="SubComponent"/>s
        /// of the latest simulation time step.
        /// </summary>
        /// <returns>Log string of this <see cref="Component"/>.</returns>
        protected internal string Logging()
        {
            // This needs the combined lists from Initialise. Calling it before Initialise fails on
            // a null list.
            PrepareForLog();

            StringBuilder result = new StringBuilder();
            // The state variables
            foreach (StateVariable sv in stateVariablesOfLog)
            {
                result.Append(sv.Log());
                result.Append("; ");
            }
            // The input ports
            foreach (Port p in portsOfLog)
            {
                result.Append(p.Log());
                result.Append("; ");
            }

            return result.ToString();
        }

        /// <summary>
        /// Returns a string with all log informations of this <see cref="Component"/> and its <see cref="SubComponent"/>s
        /// of the latest simulation time step.
        /// </summary>
        /// <returns>Log string of this <see cref="Component"/>.</returns>
        protected internal string Logging3600()
        {
            // Shares the cached log lists with Logging, so both formats list the same entries in
            // the same order.
            PrepareForLog();
            StringBuilder result = new StringBuilder();
            // The state variables
            foreach (StateVariable sv in stateVariablesOfLog)
            {
                result.Append(sv.Log3600() + "; ");
            }
            // The input ports
            foreach (Port p in portsOfLog)
            {
                result.Append(p.Log3600() + "; ");
            }
            return result.ToString();
        }

        /// <summary>
        /// indicates if this <see cref="Component"/> of one of its <see cref="SubComponent"/>s has to log any value.
        /// </summary>
        /// <returns>true if there is anything to log.</returns>
        protected internal bool HasLogValues()
        {
            // This reads the current LogThis flags, not the cached log lists, so it can report
            // true for a flag set after the lists were frozen. It depends on Initialise having
            // built the combined lists.
            foreach (StateVariable sv in StateVariables)
            {
                if (sv.LogThis) return true;
            }
            foreach (Port p in Ports)
            {
                if (p.LogThis) return true;
            }
            return false;
        }        

        /// <summary>
        /// list of <see cref="StateVariable"/>s and <see cref="Port"/>s to be logged. 
        /// Will be extracted once and remain constant for the remaining simulation time.
        /// <para>Do not change	state variables that have the LogThis bit set during simulation.</para>
        /// </summary>
        private void PrepareForLog()
        {
            // Each list is frozen on first use. LogThis changes made later do not add or remove
            // entries.
            if (stateVariablesOfLog == null)
            {
                stateVariablesOfLog = new List<StateVariable>();
                foreach (StateVariable sv in StateVariables)
                {
                    if (sv.LogThis) stateVariablesOfLog.Add(sv);
                }
            }

            if (portsOfLog == null)
            {
                portsOfLog = new List<Port>();
                foreach (Port p in Ports)
                {
                    if (p.LogThis) portsOfLog.Add(p);
                }
            }
        }

        /// <summary>
        /// Called before the composition gets destructed.
        /// </summary>
        public virtual void Destroy()
        {
        }

        /// <summary>
        /// called before start of the time stepping (time 0).
        /// </summary>
        protected internal virtual void Initialise()
        {
            // initialise state variables;
            stateVariablesOfAll = new List<StateVariable>();
            // Own variables come before sub-component variables. This order is kept for logging
            // and for saving state.
            stateVariablesOfAll.AddRange(stateVariables);
            foreach (SubComponent sc in subComponents)
            {
                stateVariablesOfAll.AddRange(sc.StateVariables);
            }
            foreach (StateVariable sv in stateVariablesOfAll)
            {
                // The global log-all switch can only turn logging on here. Flags already set stay
                // set.
                if (info.SimLoggingInfo.LogAllFields) sv.LogThis = true;
                // Variables are initialised in list order, own variables before sub-component
                // ones.
                sv.Initialise();
            }

            // initialise ports
            portsOfAll = new List<Port>();
            // The combined list is rebuilt on each call, but the log lists already frozen by
            // PrepareForLog are not.
            portsOfAll.AddRange(inputOutputPorts);
            
            foreach (SubComponent sc in subComponents)
            {
                portsOfAll.AddRange(sc.Ports);
            }

            foreach (Port p in portsOfAll)
            {
                if (info.SimLoggingInfo.LogAllFields) p.LogThis = true;
                p.Initialise();
            }
        }

        /// <summary>
        /// Returns the index at which the inner state has been saved. This index must be used to reset the
        /// inner state and to forget the saved state (these actions are optional).
        /// <para>
        /// This method must not be called before starting a step with varibale step sizes and must not be
        /// called between two time steps, e.g. the sample time of the coupling line.
        /// </para>
        /// </summary>
        /// <returns>Index pointing at the saved inner state.</returns>
        internal int RememberState()
        {
            // Memorise every state variable
            foreach (StateVariable iv in StateVariables)
            {
                // Every variable pushes one saved value. This keeps each variable's saved count in
                // step with loopIndices, so a single index addresses the same moment in all of
                // them.
                iv.RememberValue();
            }

            // Remember state of loop
            loopIndices.Add(loop);

            // The index returned is the position of the entry just added. For example, after
            // InitStates the count is 1, so the first call here returns 1.
            return loopIndices.Count - 1;
        }

        /// <summary>
        /// Forgets the last state that has been saved by the <see cref="RememberState"/>
        /// method. This method (as well as <see cref="RememberState"/> and <see cref="Reset"/>)
        /// can be called safely without corurupting any state variable. It can be called several times.
        /// <para>
        /// This method must not be called when starting a time step with variable step sizes and must not be
        /// used between two time steps.
        /// </para>
        /// </summary>
        internal void ForgetState()
        {
            // Set internal state to previously memorised state
            foreach (StateVariable iv in StateVariables)
            {
                // loopIndices is emptied completely, while each variable's ForgetValue() is only
                // told to drop the current cycle. Indices from RememberState are therefore only
                // valid again after InitStates.
                iv.ForgetValue();
            }
            loopIndices.Clear();
        }

        /// <summary>
        /// Initialises the memory structure that is used to remember and reset the state of all state variables.
        /// The current state is saved into a state that is automatically maintained.
        /// </summary>
        internal void InitStates()
        {
            // Forget then remember: whatever was saved is discarded, and the current value becomes
            // the single saved entry at index 0.
            for (int i = 0; i < StateVariables.Count; i++)
            {
                StateVariable iv = StateVariables[i];
                iv.ForgetValue();
                iv.RememberValue();
            }
            // A fresh list holds just the current loop value, matching the single entry saved in
            // each variable.
            loopIndices = new List<int>();
            loopIndices.Add(loop);
        }

        /// <summary>
        /// Forgets the state saved at the given state. This method must not be called when starting a time step with variable 
        /// step sizes and must not be used between two time steps.
        /// </summary>
        /// <param name="index">Index pointing at the state to be forgotten</param>
        internal void ForgetState(int index)
        {
            // Set internal state to previously memorised state
            foreach (StateVariable iv in StateVariables)
            {
                // Variables and loopIndices drop the same index. Every later index shifts down by
                // one, so callers must forget from the highest index first or adjust theirs.
                iv.ForgetValue(index);
            }
            // An index outside the list throws ArgumentOutOfRangeException, but only after the
            // variables have already forgotten that index.
            loopIndices.RemoveAt(index);
        }

        /// <summary>
        /// Resets the state to the given state that has to be saved by using the method <see cref="RememberState"/>.
        /// This method must not be called when starting a time step with variable step sizes and must not be
        /// used between two time steps.
        /// </summary>
        /// <param name="index">Index pointing at the state to which back-step is made</param>
        internal void Reset(int index)
        {
            // Set internal state to previously memorised state
            foreach (StateVariable iv in StateVariables)
            {
                // Reset keeps the saved entry, so the same index can be returned to more than once
                // until it is forgotten.
                iv.Reset(index);
            }
            // The loop counter is restored together with the variables, so iteration counting
            // resumes from the saved point.
            loop = loopIndices[index];
        }

        /// <summary>
        /// Library name of this <see cref="Component"/> (its namespace), e.g. VehicleApplications
        /// </summary>
        public string Library { get { return GetType().Namespace; } }
        /// <summary>
        /// Type/Class name of the this <see cref="Component"/>, e.g. PTTransmission
        /// </summary>
        public string Type { get { return GetType().Name; } }

        /// <summary>
        /// all <see cref="Parameter"/> of this <see cref="Component"/> together
        /// </summary>
        public List<IParameter> ParameterInterfaces
        {
            get
            {
                List<IParameter> paramIfs = new List<IParameter>();
                foreach (Parameter p in Parameters) paramIfs.Add(p);
                return paramIfs;
            }
        }

        /// <summary>
        /// all <see cref="Port"/> of this <see cref="Component"/> together
        /// </summary>
        public List<IPort> PortInterfaces
        {
            get
            {
                List<IPort> portIfs = new List<IPort>();
                // Only the component's own ports are listed here. Sub-component ports are reached
                // through PartInterfaces.
                foreach (Port port in inputOutputPorts) portIfs.Add(port);
                return portIfs;
            }
        }

        /// <summary>
        /// all <see cref="StateVariable"/> of this <see cref="Component"/> together
        /// </summary>
        public List<IStateVariable> StateVariableInterfaces
        {
            get
            {
                List<IStateVariable> svIfs = new List<IStateVariable>();
                // Only the component's own variables are listed. Sub-component variables are not
                // included.
                foreach (StateVariable sv in stateVariables) svIfs.Add(sv);
                return svIfs;
            }
        }

        /// <summary>
        /// all <see cref="SubComponent"/> that get instantiated with the use of this <see cref="Component"/> together
        /// </summary>
        public List<ISubComponent> PartInterfaces
        {
            get
            {
                List<ISubComponent> partIfs = new List<ISubComponent>();
                foreach (SubComponent sc in subComponents) partIfs.Add(sc);
                return partIfs;
            }
        }
    }
}
