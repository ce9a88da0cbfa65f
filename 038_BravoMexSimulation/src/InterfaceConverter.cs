/*
 * Turns a plant description given through interfaces into a runnable simulation Plant.
 * Interface2SimulationPlant runs three steps in a fixed order: it builds the SimulationInfo with
 * logging options and a TimeController, adds every component with its subcomponents and their
 * settings, then wires the connections. Components must exist before connections, because each
 * connection finds its ports through Plant.GetComponent by component name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BravoMex.Simulation.Core
{
    class InterfaceConverter
    {
        public Plant Interface2SimulationPlant(IPlant businessPlant, ISimulationInfos simulationInfos)
        {

            // make a system instance
            Plant simulationPlant = new Plant(Interface2SimulationInfo(simulationInfos));

            // Add components
            simulationPlant = Interface2Components(simulationPlant, businessPlant.ComponentInterfaces);

            // Add connections
            simulationPlant = Interface2Connections(simulationPlant, businessPlant.ConnectionInterfaces);

            return simulationPlant;

        }

        /// <summary>
        /// Reads the three logging flags from the option dictionary. An absent key keeps the
        /// SimulationLoggingInfo default, while a present value that is not a boolean string makes
        /// Convert.ToBoolean throw FormatException.
        /// </summary>
        private SimulationInfo Interface2SimulationInfo(ISimulationInfos sim)
        {

            // Logging settings
            String logAllTimes, logAllFields, logToDisc;
            SimulationLoggingInfo simLogInfo = new SimulationLoggingInfo();
            if (sim.Options.TryGetValue("logAllTimes", out logAllTimes))
                simLogInfo.LogAllTimes = Convert.ToBoolean(logAllTimes, CultureInfo.InvariantCulture);
            if (sim.Options.TryGetValue("logAllFields", out logAllFields))
                simLogInfo.LogAllFields = Convert.ToBoolean(logAllFields, CultureInfo.InvariantCulture);
            if (sim.Options.TryGetValue("logToDisc", out logToDisc))
                simLogInfo.LogToDisc = Convert.ToBoolean(logToDisc, CultureInfo.InvariantCulture);
            SimulationInfo simInfo = new SimulationInfo(simLogInfo);

            TimeController timeController;
            // Picks the TimeController overload by which step bounds are set. When only a maximal
            // step is given, the outer else branch is taken and that maximum is ignored.
            if (sim.minimalTimeStep != null)
            {
                if (sim.maximalTimeStep != null)
                {
                    timeController = new TimeController(sim.startTime, sim.stopTime, sim.logInterval,
                                                (double)sim.minimalTimeStep, (double)sim.maximalTimeStep, sim.logInterval2);
                }
                else  // only minimalStep is set. 
                {
                    // Without a maximal step, logInterval goes where the first branch passes
                    // maximalTimeStep; for example, minimal step 1 and logInterval 60 yield the
                    // arguments 1 and 60.
                    timeController = new TimeController(sim.startTime, sim.stopTime, sim.logInterval,
                                 (double)sim.minimalTimeStep, sim.logInterval, sim.logInterval2);
                }
            } else {    // both minimal and maximal steps not set
                timeController = new TimeController(sim.startTime, sim.stopTime, sim.logInterval, sim.logInterval2);
            }

            simInfo.SetTimeControler(timeController);
            return simInfo;
        }

        /// <summary>
        /// Each component is created through ComponentFactory with the plant's shared Info and
        /// added to the plant before its subcomponents are built. Settings are then applied by name
        /// lookup. The component-level interface lists must be non-null, since only the
        /// subcomponent lists are null-checked.
        /// </summary>
        private Plant Interface2Components(Plant system, List<IComponent> components)
        {
            foreach (var c in components)
            {
                Component component = new ComponentFactory().CreateComponent(c.Name, c.Type, c.Library, system.Info);
                system.AddComponent(component);

                foreach (ISubComponent pp in c.PartInterfaces)
                {
                    SubComponent pc = new ComponentFactory().CreateSubComponent(component, pp.Name, pp.Type);

                    if (pp.ParameterInterfaces != null)
                    {
                        foreach (IParameter p in pp.ParameterInterfaces)
                        {
                            // A name with no matching parameter makes GetParameter throw
                            // SimulationFrameworkException, which aborts the whole conversion.
                            pc.GetParameter(p.Name).SetValueFromString(p.ValueString);
                        }
                    }

                    if (pp.StateVariableInterfaces != null)
                    {
                        foreach (IStateVariable s in pp.StateVariableInterfaces)
                        {
                            StateVariable sv = pc.GetStateVariable(s.Name);

                            // A null initial value keeps whatever initial value the state variable
                            // already has; the logging flag is copied in every case.
                            if (s.InitialValueString != null)
                            {
                                sv.SetInitalValueFromString(s.InitialValueString);
                            }

                            sv.LogThis = s.Logging;

                        }
                    }

                    if (pp.PortInterfaces != null)
                    {
                        foreach (IPort p in pp.PortInterfaces)
                        {
                            pc.GetPort(p.Name).LogThis = p.Logging;
                        }
                    }
                }

                foreach (IParameter p in c.ParameterInterfaces)
                {
                    component.GetParameter(p.Name).SetValueFromString(p.ValueString);
                }

                foreach (IStateVariable s in c.StateVariableInterfaces)
                {
                    StateVariable sv = component.GetStateVariable(s.Name);

                    if (s.InitialValueString != null)
                    {
                        sv.SetInitalValueFromString(s.InitialValueString);
                    }

                    sv.LogThis = s.Logging;

                }

                foreach (IPort p in c.PortInterfaces)
                {
                    component.GetPort(p.Name).LogThis = p.Logging;
                }
            }

            return system;
        }

        /// <summary>
        /// Ports and Components of a connection are parallel lists: the i-th port name is looked up
        /// on the i-th named component. The first port creates the Connection, and each later port
        /// is attached to it and appended to its name, so a second port adds " : " plus that port's
        /// FullName. At least one port is needed, because the connection object only exists after
        /// the first.
        /// </summary>
        private Plant Interface2Connections(Plant system, List<IConnection> connections)
        {
            foreach (var c in connections)
            {
                Connection connection = null;
                int i = 0;
                foreach (string port in c.Ports)
                {
                    Port sPort = system.GetComponent(c.Components[i]).GetPort(port);

                    if (connection == null)
                    {
                        connection = sPort.MakeConnection();
                    }
                    else
                    {
                        sPort.SetConnection(connection);
                        string newName = connection.Name + " : " + sPort.FullName;
                        connection.myName = newName;
                    }

                    i++;
                }

                if (c.InitialValue != null)
                {
                    connection.SetInitalValueFromString(c.InitialValue);
                }

                system.AddConnection(connection);
            }
            return system;
        }
    }
}
