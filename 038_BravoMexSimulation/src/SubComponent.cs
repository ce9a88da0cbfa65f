/*
 * Abstract base for a named part of a Component, owning its own lists of parameters, state
 * variables and ports. Constructing one registers it in the parent's SubComponents list, so
 * creation alone attaches it. Lookups by name scan the lists linearly, return the first match, and
 * throw SimulationFrameworkException when nothing matches. The interface properties expose the
 * same items as fresh interface-typed lists.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.Simulation
{
    public abstract class SubComponent : ISubComponent
    {

        public Component component;
        protected string name;
        protected List<Parameter> parameters;
        protected List<StateVariable> stateVariables;
        protected List<Port> ports;
        /// <summary>
        /// Starts empty; only derived classes can replace it.
        /// </summary>
        public List<Type> TypesOfComponentThatUseThisClass { get; protected set; }

        protected SubComponent(Component parent, string name)
        {
            TypesOfComponentThatUseThisClass = new List<Type>();
            component = parent;
            this.name = name;
            parameters = new List<Parameter>();
            stateVariables = new List<StateVariable>();
            ports = new List<Port>();

            // Runs before any derived constructor body, so the parent already holds this part
            // while it is still being built.
            parent.SubComponents.Add(this);
        }

        public string ParentName
        {
            get { return component.Name; }
        }

        public List<Parameter> Parameters
        {
            get
            {
                return this.parameters;
            }
        }

        public List<StateVariable> StateVariables
        {
            get
            {
                return this.stateVariables;
            }
        }

        public List<Port> Ports
        {
            get
            {
                return this.ports;
            }
        }

        /// <summary>
        /// Not held here: returns the parent component's list, which all of that parent's
        /// subcomponents share.
        /// </summary>
        public List<IIterationPort> IterationPorts
        {
            get
            {
                return component.IterationPorts;
            }
        }

        /// <summary>
        /// Applies values in input order. The first unknown name throws and leaves earlier values
        /// already set.
        /// </summary>
        public void SetParameters(List<IParameter> partParameters)
        {
            foreach (var p in partParameters)
            {
                this.GetParameter(p.Name).SetValueFromString(p.ValueString);
            }
        }

        protected internal Parameter GetParameter(string name)
        {
            foreach (Parameter p in this.Parameters)
            {
                if (p.Name == name)
                {
                    return p;
                }
            }

            throw (new SimulationFrameworkException("Parameter " + name + " not found at System component: '" + this.Name + "'."));

        }

        /// <summary>
        /// Compares the full name first; then, if the name contains a dot, compares only the text
        /// between the first and second dot. For example, "system.Temp" is found as "system.Temp"
        /// or as "Temp". The first state variable matching either way wins.
        /// </summary>
        protected internal StateVariable GetStateVariable(string name)
        {

            foreach (StateVariable sv in this.stateVariables)
            {
                // Search the name of the state Variable
                string temp = sv.Name;
                if (temp == name)
                {
                    return sv;
                }

                // Search the state variable short name ( "system" ) in a string "system.StateVariableName"
                if (temp.Contains("."))
                {
                    string[] sar = temp.Split(new Char[] { '.' });
                    temp = sar[1];
                }

                if (temp == name)
                {
                    return sv;
                }
            }

            throw (new SimulationFrameworkException("StateVariable " + name + " not found at System component: '" + this.Name + "'."));

        }

        /// <summary>
        /// Accepts either the short name or the full name; the first port matching either one is
        /// returned.
        /// </summary>
        protected internal Port GetPort(string name)
        {
            foreach (Port p in ports)
            {
                // Search for port name or full name (e.g. "system.port_A")
                if (p.Name == name || p.FullName == name)
                {
                    return p;
                }
            }

            throw (new SimulationFrameworkException("Port " + name + " not found at System component: '" + this.Name + "'."));

        }

        #region interfaces

        public string Name
        {
            get { return name; }
        }
        /// <summary>
        /// The runtime class name of the derived type, not a stored value.
        /// </summary>
        public string Type
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Builds a new list on each read, so adding or removing items in it leaves the
        /// subcomponent unchanged.
        /// </summary>
        public List<IParameter> ParameterInterfaces
        {
            get
            {
                List<IParameter> parameters = new List<IParameter>();
                foreach (var p in this.parameters)
                {
                    parameters.Add(p as IParameter);
                }
                return parameters;
            }
        }

        public List<IStateVariable> StateVariableInterfaces
        {
            get
            {
                List<IStateVariable> stateVariables = new List<IStateVariable>();
                foreach (StateVariable sv in this.stateVariables)
                {
                    stateVariables.Add(sv as IStateVariable);
                }
                return stateVariables;
            }
        }

        public List<IPort> PortInterfaces
        {
            get
            {
                List<IPort> ports = new List<IPort>();
                foreach (Port p in this.ports)
                {
                    ports.Add(p as IPort);
                }
                return ports;
            }
        }

        #endregion
    }


}
