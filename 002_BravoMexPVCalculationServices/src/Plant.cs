/*
 * Keeps a plant's components and connections in two lists. A connection stores component names and
 * port names in parallel lists, so the component at index i goes with the port at index i. Most
 * AddConnection overloads take dotted full names such as "PV1.Out" or Port objects, split them
 * into component and port, and pass them to a few builders that append a new Connection.
 * DeleteConnection finds the first stored connection that holds both given endpoints and removes
 * it. Dispose clears and nulls both lists, so the plant cannot be used afterwards.
 */
using System;
using System.Collections.Generic;
using BravoMex.Simulation.Core;

namespace BravoMex.PV.Calculation.Services
{
    public class Plant : IPlant, IDisposable
    {
        private List<IComponent> _components;
        /// <summary>
        /// Every connection kept here has matching Components and Ports counts; DeleteConnection
        /// relies on this when it pairs them by index.
        /// </summary>
        private List<IConnection> _connections;

        /// <summary>
        /// A second call throws, because the lists are already null and Clear is then called on
        /// null.
        /// </summary>
        public void Dispose()
        {
            ComponentInterfaces.Clear();
            ComponentInterfaces = null;
            ConnectionInterfaces.Clear();
            ConnectionInterfaces = null;
        }

        /// <summary>
        /// The setter replaces the whole list; Dispose uses it to drop the reference.
        /// </summary>
        public List<IComponent> ComponentInterfaces
        {
            get { return _components; }
            set { _components = value; }
        }

        public List<IConnection> ConnectionInterfaces
        {
            get { return _connections; }
            set { _connections = value; }
        }

        public Plant()
        {
            ComponentInterfaces = new List<IComponent>();
            ConnectionInterfaces = new List<IConnection>();
        }

        /// <summary>
        /// Builds a connection with a single endpoint.
        /// </summary>
        public Connection AddConnection(string c1, string p1)
        {
            var connection = new Connection();
            connection.Components.Add(c1);
            connection.Ports.Add(p1);
            ConnectionInterfaces.Add (connection);
            return connection;
        }

        /// <summary>
        /// Everything before the first dot is the component and the rest is the port, so "PV1.Out"
        /// gives "PV1" and "Out". A name with no dot, such as "Grid", gives "Grid" as both
        /// component and port.
        /// </summary>
        private Connection AddConnection(string spl0_1)
        {
            var c1 = spl0_1.Split('.')[0];
            var p1 = spl0_1.Replace(c1 + ".", "");
            return AddConnection(c1, p1);
        }


        public Connection AddConnection(Port port1)
        {
            return AddConnection(port1.FullName);
        }

        /// <summary>
        /// Splits both full names the same way as the single-name overload.
        /// </summary>
        private Connection AddConnectionByFullNames(string spl0Item, string spl2Item)
        {
            var c1 = spl0Item.Split('.')[0];
            var p1 = spl0Item.Replace(c1 + ".", "");
            var c2 = spl2Item.Split('.')[0];
            var p2 = spl2Item.Replace(c2 + ".", "");
            return AddConnection(c1, c2, p1, p2);
        }

        /// <summary>
        /// Splits names like AddConnectionByFullNames and also attaches an initial value.
        /// </summary>
        public Connection AddConnectionByPortnames(string s1, string s2, string initialValue)
        {
            var c1 = s1.Split('.')[0];
            var p1 = s1.Replace(c1 + ".", "");
            var c2 = s2.Split('.')[0];
            var p2 = s2.Replace(c2 + ".", "");
            return AddConnection(c1, c2, p1, p2, initialValue);
        }

        public Connection AddConnection(Port port1, Port port2)
        {
            return AddConnectionByFullNames(port1.FullName, port2.FullName);
        }

        public Connection AddConnection(Port port1, Port port2, string initialValue)
        {
            var s0_1 = port1.FullName;
            var s0_2 = port2.FullName;

            return AddConnectionByPortnames(s0_1, s0_2, initialValue);
        }


        /// <summary>
        /// The first endpoint goes to index 0 and the second to index 1. No check is made for an
        /// existing equal connection, so adding the same one twice stores two entries.
        /// </summary>
        private Connection AddConnection(string c1, string c2, string p1, string p2)
        {
            var connection = new Connection();
            connection.Components.Add(c1);
            connection.Components.Add(c2);
            connection.Ports.Add(p1);
            connection.Ports.Add(p2);
            ConnectionInterfaces.Add(connection);
            return connection;
        }

        private Connection AddConnection(string c1, string c2, string p1, string p2, string initialValue)
        {
            var connection = AddConnection(c1, c2, p1, p2);
            connection.InitialValue = initialValue;
            return connection;
        }

        /// <summary>
        /// Each array gives the component at [0] and the port at [1], so every array needs at least
        /// two elements. An empty list still adds a connection with no endpoints.
        /// </summary>
        public void AddConnection(List<string[]> connectionPartners)
        {
            var conn = new Connection();
            foreach (var p in connectionPartners)
            {
                conn.Components.Add(p[0]);
                conn.Ports.Add(p[1]);
            }
            ConnectionInterfaces.Add(conn);
        }

        /// <summary>
        /// Uses the short component and port names, not the dotted full names.
        /// </summary>
        public Connection AddConnection(Component component, Port port)
        {
            var connection = new Connection();
            connection.Components.Add(component.Name);
            connection.Ports.Add(port.Name);
            ConnectionInterfaces.Add(connection);
            return connection;
        }

        /// <summary>
        /// The returned Connection is only a description of the requested endpoints. It is never
        /// stored, and it is returned whether or not anything was removed.
        /// </summary>
        public Connection DeleteConnection(string c1, string c2, string p1, string p2)
        {
            var connection = new Connection();
            connection.Components.Add(c1);
            connection.Components.Add(c2);
            connection.Ports.Add(p1);
            connection.Ports.Add(p2);

            var del = -1;

            foreach (var s in ConnectionInterfaces)
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                for (int i = 0; i < s.Components.Count; i++)
                {
                    // Keys have the form "component.port". A connection that lists the same
                    // endpoint twice makes Add throw.
                    dic.Add(s.Components[i] + "." + s.Ports[i], "");
                }
                // Endpoint order does not matter. A connection with more than two endpoints also
                // matches if it contains both.
                if (dic.ContainsKey(c1 + "." + p1) && dic.ContainsKey(c2 + "." + p2))
                {
                    // Only the index is recorded here, so the list is not changed while foreach is
                    // still enumerating it.
                    del = ConnectionInterfaces.IndexOf(s);
                    break;
                }
            }

            if (del >= 0)
            {
                ConnectionInterfaces.RemoveAt(del);
            }

            return connection;
        }

        public Connection DeleteConnection(Port port1, Port port2)
        {
            return DeleteConnectionByPortnames(port1.FullName, port2.FullName);
        }

        /// <summary>
        /// Splits both names the same way as the Add variants, so "A.X" and "B.Y" remove the
        /// connection joining A.X and B.Y.
        /// </summary>
        public Connection DeleteConnectionByPortnames(string s1, string s2)
        {
            var c1 = s1.Split('.')[0];
            var p1 = s1.Replace(c1 + ".", "");
            var c2 = s2.Split('.')[0];
            var p2 = s2.Replace(c2 + ".", "");
            return DeleteConnection(c1, c2, p1, p2);
        }
    }
}
