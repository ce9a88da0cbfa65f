/*
 * Holds a simulation model's components and the connections between them, and turns them into
 * interface views for callers. Components enter through AddComponent, which rejects a repeated
 * name, and connections through AddConnection. ConnectionInterfaces rebuilds each connection's
 * endpoints on every read by scanning every port of every component for that connection.
 * GetComponent looks components up by name through a map built on its first call, so it reflects
 * only components added before that call.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// A plant represents the simulation model.
    /// </summary>
    public class Plant : IPlant
    {
        /// <summary>
        /// Keeps one name per component added through AddComponent, in the same order as
        /// components, so duplicates can be found before a component is stored.
        /// </summary>
        private List<string> componentNameCheck; // namen checken

        private List<Component> components;
        /// <summary>
        /// Not set in the constructor, so it stays null until the LogComponents setter assigns a
        /// list.
        /// </summary>
        private List<Component> logComponents; // components welche zur laufzeit in xml files geschrieben werden
        private List<Connection> connections;

        /// <summary>
        /// Filled on the first GetComponent call and never cleared or rebuilt afterwards, even when
        /// more components are added.
        /// </summary>
        public Dictionary<string, Component> connectionComponents; // tempor채re components f체r Connections

        private SimulationInfo info;

        /// <summary>
        /// Initializes a new instance of the Plant class.
        /// </summary>
        /// <param name="info">The simulation info.</param>
        internal Plant(SimulationInfo info)
        {
            this.info = info;
            this.componentNameCheck = new List<string>();
            this.components = new List<Component>();
            this.connections = new List<Connection>();
        }

        /// <summary>
        /// Represents the simulation information.
        /// </summary>
        public SimulationInfo Info
        {
            get { return this.info; }
        }

        /// <summary>
        /// A list of all components in this plant that are visible in the modelica file (also worker components like >SetDecimalInterval>).
        /// </summary>
        public List<Component> Components
        {
            // Returns the internal list itself, so callers see later additions, and anything they
            // add here skips the name check in AddComponent.
            get { return this.components; }
        }


        /// <summary>
        /// List der aufzulistenden components in der XML file.
        /// </summary>
        public List<Component> LogComponents
        {
            get { return this.logComponents; }
            set { this.logComponents = value; }
        }


        internal void AddComponent(Component c)
        {
            // The check runs before either list changes, so a rejected component leaves both lists
            // untouched; adding a second component named Pump throws and the first one stays.
            if (this.componentNameCheck.Contains(c.Name)) throw new SimulationFrameworkException("Component already exists: " + c.Name); // dupplikate von namen checkne
            this.componentNameCheck.Add(c.Name);
            this.components.Add(c);
        }

        /// <summary>
        /// A list of all components in this plant that are visible in the modelica file (also worker components like SetDecimalInterval).
        /// </summary>
        public List<IComponent> ComponentInterfaces
        {
            get
            {
                // Copies into a new list on every read, so changes to the returned list don't
                // affect the plant.
                List<IComponent> c = new List<IComponent>();
                foreach (Component tc in components)
                {
                    c.Add(tc);
                }
                return c;
            }
        }

        /// <summary>
        /// A list of all connections in this plant.
        /// </summary>
        internal List<Connection> Connections
        {
            get { return this.connections; }
        }

        internal void AddConnection(Connection c)
        {
            connections.Add(c);
        }

        /// <summary>
        /// List of connections between all components in the plant.
        /// </summary>
        public List<IConnection> ConnectionInterfaces
        {
            get
            {
                // Holds the name of the last matching port, so the error message can point near
                // the connection being resolved when a failure occurs.
                string currentName = "";
                List<IConnection> c = new List<IConnection>();
                try
                {
                    foreach (Connection tc in connections)
                    {
                        Connection_internal p = new Connection_internal();
                        foreach (Component tcomponent in components)
                        {
                            // Ports of subcomponents are included, so an endpoint inside a nested
                            // component is still recorded, under the outer component's name.
                            foreach (Port tc2 in tcomponent.ComponentAndSubComponentPorts)
                            {
                                if (tc2.Connection == tc)
                                {
                                    currentName = tc2.Name;
                                    // Components and Ports are filled in step, so the same index
                                    // in both lists names one endpoint of the connection.
                                    p.Components.Add(tcomponent.Name);
                                    p.Ports.Add(tc2.Name);
                                }
                            }
                        }
                        // A connection whose object matches no port is still added, with empty
                        // Components and Ports lists.
                        c.Add(p);
                    }
                }
                catch (Exception)
                {
                    throw new SimulationFrameworkException("Possible open connector at " + currentName);
                }
                return c;
            }
        }

        internal Component GetComponent(string name)
        {
            if (connectionComponents == null)
            {
                this.connectionComponents = new Dictionary<string, Component>();
                foreach (Component c in components)
                {
                    // Because AddComponent rejects duplicate names, this guard only keeps the
                    // first entry if the list was filled some other way.
                    if (!connectionComponents.ContainsKey(c.Name)) connectionComponents.Add(c.Name, c);
                }
            }
            // A name that isn't in the map makes the dictionary indexer throw
            // KeyNotFoundException, not return null.
            return connectionComponents[name];
        }

        // class Connection_internal
        private class Connection_internal : IConnection
        {
            private string initialValue;
            private List<string> components;
            private List<string> ports;

            /// <summary>
            /// Both lists start empty so ConnectionInterfaces can add to them straight away;
            /// InitialValue stays null because nothing in this class sets it.
            /// </summary>
            internal Connection_internal()
            {
                Components = new List<string>();
                Ports = new List<string>();
            }
            public string InitialValue
            {
                get
                {
                    return this.initialValue;
                }
                set
                {
                    this.initialValue = value;
                }
            }

            public List<string> Components
            {
                get
                {
                    return this.components;
                }
                set
                {
                    this.components = value;
                }
            }

            public List<string> Ports
            {
                get
                {
                    return this.ports;
                }
                set
                {
                    this.ports = value;
                }
            }

        }
    }
}
