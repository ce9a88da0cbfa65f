using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// The basic entity of a model is a component. But components maybe use subcomponents, e.g. HouseManager. Simply derive your model from this base class.    /// </summary>
    /// <remarks> Port and variables can not be created with the "new" operator on every component instance based on current
    /// system state. Instances of these variables (e.g. ports) must be created in the constructor by module developer. Besides
    /// ports and state variables the component has defined lists of support points, which gives the model developer the
    /// ability to define points, at which the component or one of its subcomponents returns to the solver in order to check
    /// the ports and possibly change its state.</remarks>
    public abstract class SubComponent:ISubComponent
    {
        private List<Type> typesOfComponentThatUseThisClass;
        public System.Collections.Generic.List<System.Type> TypesOfComponentThatUseThisClass
        {
            get { return typesOfComponentThatUseThisClass; }
            // Derived subcomponents fill this list in their constructor; only the component types
            // it names receive this subcomponent when components are listed.
            protected set { typesOfComponentThatUseThisClass = value; }
        }
      
        public Component              component;                         //Component based on this subcomponents
        
        protected string              name;                              // Name of the subcomponents
        protected List<Parameter>     parameters;                        // parameters of the subcomponent
        protected List<StateVariable> stateVariables;                    // state variables of subcomponent
        protected List<Port>          ports;                             // ports of subcomponent



        /// <summary>
        /// The creation of a subcomponents need a memory scope, over which all variables etc of this subcomponents are available.
        /// This is accomplished through the creation based on a specific component.
        /// </summary>
        /// <param name="parent"></param>
        protected SubComponent(Component parent, string name)
        {
            // Initialize
            TypesOfComponentThatUseThisClass = new List<Type>();

            component = parent;

            this.name = name;

            // Create lists to store componenets
            parameters = new List<Parameter>();
            stateVariables = new List<StateVariable>();
            ports = new List<Port>();

            // Store this subcomponet in the component
            parent.SubComponents.Add(this);
        }


        public string ParentName
        {
            get
            {
                return component.Name;
            }
        }

        // The gui can not access protected parameters
        public List<Parameter> Parameters
        {
            get
            {
                return parameters;
            }
        }

        // The gui can not access protected stateVariables
        public List<StateVariable> StateVariables
        {
            get
            {
                return stateVariables;
            }
        }
        // The gui can not access protected ports
        public List<Port> Ports
        {
            get
            {
                return ports;
            }
        }

        // The gui can not access iterationPorts
        public List<IIterationPort> IterationPorts
        {
            get
            {
                // Iteration ports belong to the parent component and are shared with all of its
                // subcomponents.
                return component.IterationPorts;
            }
        }



        public void SetParameters(List<IParameter> partParameters)
        {
            foreach (IParameter p in partParameters)
            {
                // Each name must exist on this subcomponent, or GetParameter throws and stops the
                // loop partway, leaving earlier values already changed.
                GetParameter(p.Name).SetValueFromString(p.ValueString);
            }
        }

        /// <summary>
        /// Get a parameter from the list be using the name.
        /// </summary>
        /// <remarks>
        /// Loop through the list to find the right parameter.
        /// </remarks>
        /// <param name="name"></param>
        /// <returns></returns>
        protected internal Parameter GetParameter(string name)
        {
            // The first parameter with a matching name wins, so a duplicate name hides the later
            // parameter.
            foreach (Parameter param in Parameters)
            {
                if (param.Name == name)
                {
                    return param;
                }
            }
            // Not finding a name is an error, never a null result.
            throw new SimulationFrameworkException("Parameter " + name + " could not be exchanged. Can not find Parameter in Component: " + Name);
        }

        /// <summary>
        /// Get a stateVariable from the list be using the name.
        /// </summary>
        /// <remarks> Loops through the list to find the right port.</remarks>
        /// <param name="name"></param>
        /// <returns></returns>
        protected internal StateVariable GetStateVariable(string name)
        {
            foreach (StateVariable sv in stateVariables)
            {
                string chname = sv.Name;
                // Matches the full name first, then the part after the first dot, so "Boiler.Temp"
                // can also be found as "Temp". With two dots, only the middle segment is compared.
                if (chname == name)
                    return sv;
                if (chname.Contains("."))
                    chname = chname.Split('.')[1];
                if (chname == name)
                    return sv;
            }
            throw new SimulationFrameworkException("StateVariable " + name + " could not be exchanged. Can not find StateVariable in Component: " + Name);
        }

        /// <summary>
        /// Get a port from the list be using the name. Search can be limited to a specific classification, input and output are accepted. 
        /// If searchInPortListOnly is true, then the state variable list is searched too.
        /// </summary>
        /// <remarks> Loops through the list to find the right port.</remarks>
        /// <param name="name"></param>
        /// <returns></returns>
        protected internal Port GetPort(string name)
        {
            foreach (Port port in ports)
            {
                // Accepts either the short or the full port name. The single | evaluates both
                // sides.
                if (port.Name == name | port.FullName == name)
                    return port;
            }
            throw new SimulationFrameworkException("Port " + name + " could not be exchanged. Can not find Port in Component: " + Name);
        }

        #region Part Inference
        /// <summary>
        /// The (sub)component name. Use this to connect ports to differents (sub) components. By default the part name equals
        /// the class name, but a custom name can be assigned on loading the model.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Position of this subcomponent among the subcomponents of its component.
        /// </summary>
        public int Index => component.SubComponents.IndexOf(this);

        /// <summary>
        /// Returns the type as string
        /// </summary>
        /// <returns></returns>
        public string Type
        {
            get
            {
                // This is the runtime class name, so a derived subcomponent reports its own class.
                return this.GetType().Name;
            }
        }

        /// <summary>
        /// Implements a interface.
        /// </summary>
        public List<IParameter> ParameterInterfaces
        {
            get
            {
                // A new list is built on every call, so changing it does not change the
                // subcomponent.
                List<IParameter> returnList = new List<IParameter>();
                foreach (Parameter p in parameters)
                {
                    returnList.Add((IParameter)p);
                }
                return returnList;
            }
        }

        /// <summary>
        /// Implements a interface.
        /// </summary>
        public List<IStateVariable> StateVariableInterfaces
        {
            get
            {
                List<IStateVariable> returnList = new List<IStateVariable>();
                foreach (StateVariable sv in stateVariables)
                {
                    returnList.Add((IStateVariable)sv);
                }
                return returnList;
            }
        }

        /// <summary>
        /// Implements a interface.
        /// </summary>
        public List<IPort> PortInterfaces
        {
            get
            {
                List<IPort> returnList = new List<IPort>();
                foreach (Port port in ports)
                {
                    returnList.Add((IPort)port);
                }
                return returnList;
            }
        }
        #endregion
    }
}
