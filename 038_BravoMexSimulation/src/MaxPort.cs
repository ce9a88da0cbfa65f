/*
 * Port that carries a double between a component or sub-component and a Connection<double>, and
 * passes the values it reads and writes to a LogValueHandler created with LogValueType.Max.
 * Construction registers the port in the simulation's ENV table under its full name. SetConnection
 * or MakeConnection then supplies the connection, and Initialise creates the log handler when
 * LogThis is set. OldValue and NewValue pass values through to the connection and, while logging,
 * report them to the handler, which Log and Log3600 read back. Initialise must therefore run
 * before any of these are used with logging on.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Max port
    /// </summary>
    public class MaxPort : Port
    {
        /// <summary>
        /// Max Log Helper
        /// </summary>
        LogValueHandler lvh;

        /// <summary>
        /// Connection
        /// </summary>
        protected Connection<double> connection;

        /// <summary>
        /// Non-Sub Component constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaxPort(Component c, string n, SimulationInfo i, ContextType contextType, PortClassification classification) : base(c, n, i)
        {
            // The ENV key is the port's full name, as given when names are case sensitive and lower case otherwise.
            string fullname = FullName;
            // When names are not case sensitive the key is lower-cased, so two ports whose full
            // names differ only in case share one key.
            if (GlobalProperties.Settings.CaseSensitiveNames == false)
                fullname = FullName.ToLower();

            // Only the first object registered under a key is kept; a later port with the same key
            // does not replace it.
            if (info.SimulationENVs.Exists(fullname) == false)
                info.SimulationENVs.Add(fullname, this);

            // The stored context is compared later with the context of any connection handed to
            // SetConnection.
            this.contextType = contextType;
            this.classification = classification;
        }

        /// <summary>
        /// Non-Sub Component constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaxPort(Component c, string n, SimulationInfo i, ContextType contextType) : this(c, n, i, contextType, PortClassification.Neutral)
        {
            // The chained constructor has already registered this port under the same key, so this
            // repeated check finds it and adds nothing.
            string fullname = FullName;
            if (GlobalProperties.Settings.CaseSensitiveNames == false)
                fullname = FullName.ToLower();

            if (info.SimulationENVs.Exists(fullname) == false)
                info.SimulationENVs.Add(fullname, this);
        }
 
        /// <summary>
        /// Sub Component constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaxPort(SubComponent sc, string n, SimulationInfo i, ContextType contextType, PortClassification classification) : base(sc, n, i)
        {
            // Same key rule as the Component constructor: the full name, lower-cased when names
            // are not case sensitive.
            string fullname = FullName;
            if (GlobalProperties.Settings.CaseSensitiveNames == false)
                fullname = FullName.ToLower();

            if (info.SimulationENVs.Exists(fullname) == false)
                info.SimulationENVs.Add(fullname, this);

            this.contextType = contextType;
            this.classification = classification;
        }

        /// <summary>
        /// Sub Component constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaxPort(SubComponent sc, string n, SimulationInfo i, ContextType contextType) : this(sc, n, i, contextType, PortClassification.Neutral)
        {
            // Registration already happened in the chained constructor, so this second attempt
            // leaves the ENV table unchanged.
            string fullname = FullName;
            if (GlobalProperties.Settings.CaseSensitiveNames == false)
                fullname = FullName.ToLower();

            if (info.SimulationENVs.Exists(fullname) == false)
                info.SimulationENVs.Add(fullname, this);
        }

        /// <summary>
        /// Connection (inherited)
        /// </summary>
        public override Connection Connection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return connection; }
        }

        /// <summary>
        /// Check for a new value (inherited)
        /// </summary>
        public override bool NewValueAvailable
        {
            // An unconnected port reports that no new value is available instead of failing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return connection == null ? false : connection.NewValueAvailable; }
        }

        /// <summary>
        /// Old value
        /// </summary>
        public double OldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                // The connection is read without a null check, so the port must be connected
                // before OldValue is read.
                double d = connection.OldValue;

                // While logging, an old value goes to AddIfNewer rather than WriteLog; lvh exists
                // only if LogThis was already true when Initialise ran.
                if (LogThis == true)
                    lvh.AddIfNewer(info, d);

                return d;                
            }
        }

        /// <summary>
        /// New value
        /// </summary>
        public double NewValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                double d = connection.NewValue;

                // Reading the new value also passes it to WriteLog, so a read is logged the same
                // way as a write.
                if (LogThis == true)
                    lvh.WriteLog(d, info);

                return d;
            }
            // The value is logged even when there is no connection; without one it is then dropped
            // instead of raising an error.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // for logging
                if (LogThis == true)
                    lvh.WriteLog(value, info);

                // for user
                if (connection != null)
                    connection.NewValue = value;
            }
        }

        /// <summary>
        /// Initialise connection (inherited)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Initialise()
        {
            // The handler is created only here and only when LogThis is set; Log, Log3600 and the
            // logging branches of both value properties depend on it.
            if (LogThis == true)
                lvh = new LogValueHandler(this, info, LogValueType.Max);
        }

        /// <summary>
        /// Set connection (inherited)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetConnection(Connection connection)
        {
            // The base call runs before the checks, so it has already taken effect when a type
            // mismatch throws below.
            base.SetConnection(connection);

            // Connection type is double
            if (connection.DataType != typeof(double))
            {
                // A connection of any data type other than double stops setup with an exception.
                throw new SimulationFrameworkException(
                    "Port '" + Name + "' is typed 'double' which doesn't match the connection '" + connection.Name
                    + "' data type.");
            }

            // if context is different from port we don't recommend - note types must match.
            if (connection.Context != contextType)
            {
                // A context mismatch is raised only when ExceptionHandling says warnings of this
                // type are thrown; otherwise the connection is still stored below.
                SimulationFrameworkWarning e = new SimulationFrameworkWarning(
                    "Port '" + FullName + "' has context '" + contextType.Name + "' and connection '" + connection.Name
                    + "' has context '" + connection.Context.Name
                    + "'. Port and connection must use the same context!");

                // this will throw this warning in the framework
                if (ExceptionHandling.Throw(typeof(SimulationFrameworkWarning)))
                    throw e;
            }

            this.connection = (Connection<double>)connection;
        }

        /// <summary>
        /// Make connection (inherited)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override Connection MakeConnection()
        {
            // Each call builds a new Connection<double> from the port's FullName as given, not the
            // lower-cased key, and replaces any connection held before.
            base.MakeConnection();

            connection = new Connection<double>(FullName, info, contextType);
            return connection;
        }

        /// <summary>
        /// Log result (inherited)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log()
        {
            // Returns what the handler built from the values passed to AddIfNewer and WriteLog, so
            // it needs the lvh made in Initialise.
            return lvh.Log(info);
        }

        /// <summary>
        /// Log 3600s result (inherited)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log3600()
        {
            // Uses the same handler as Log, so it also needs Initialise to have run with LogThis
            // set.
            return lvh.Log3600(info);
        }
        
    }
}
