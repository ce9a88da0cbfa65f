/*
 * Three double-valued port types connect a component or subcomponent to a Connection<double>. Each
 * port either adopts an existing connection through SetConnection, which checks data type and
 * context, or creates its own through MakeConnection, and then reads OldValue and NewValue from it
 * or writes NewValue to it. IterationPort also registers with its owner's IterationPorts list and
 * keeps only the last value seen, so its Log reports that single value. MaxPort and SumPort
 * instead pass values to a LogValueHandler built in Initialise, which aggregates them by maximum
 * or by sum. Values are recorded only while LogThis is set.
 */
using System;
using System.Globalization;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// A port whose connection can be marked as an iteration start point and given a start value;
    /// unlike MaxPort and SumPort, every constructor adds the port to its owner's IterationPorts
    /// list.
    /// </summary>
    public class IterationPort : Port, IIterationPort
    {
        /// <summary>
        /// Null until SetConnection or MakeConnection runs. NewValueAvailable, the NewValue setter,
        /// Initialise and PrepareConnectionForIteration check for null, but OldValue, the NewValue
        /// getter and SetIterationStartValue read through it directly, so those need a connection
        /// first.
        /// </summary>
        protected Connection<double> connection;

        public IterationPort(Component c, string n, SimulationInfo i, ContextType contextType, PortClassification classification)
            : base(c, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
            c.IterationPorts.Add(this);
        }

        public IterationPort(Component c, string n, SimulationInfo i, ContextType contextType)
            : this(c, n, i, contextType, PortClassification.Neutral)
        {
        }

        public IterationPort(SubComponent sc, string n, SimulationInfo i, ContextType contextType,
            PortClassification classification)
            : base(sc, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
            sc.IterationPorts.Add(this);
        }

        public IterationPort(SubComponent sc, string n, SimulationInfo i, ContextType contextType)
            : this(sc, n, i, contextType, PortClassification.Neutral)
        {
        }

        public override Connection Connection => connection;


        /// <summary>
        /// Reports false rather than throwing when the port is unconnected.
        /// </summary>
        public override bool NewValueAvailable => connection != null && connection.NewValueAvailable;


        /// <summary>
        /// Holds the last value read or written while LogThis was set, or the seed chosen by
        /// Initialise; Log reports only this one value, not an aggregate over the interval.
        /// </summary>
        private double logValue;

        public double OldValue
        {
            get
            {
                // Every read while logging overwrites logValue, so Log shows whichever value, old
                // or new, was touched last.
                var s = connection.OldValue;
                if (LogThis)
                {
                    logValue = s;
                }

                return s;
            }
        }


        public double NewValue
        {
            set
            {
                if (LogThis)
                {
                    logValue = value;
                }

                // The value is still logged when there is no connection, but it is passed nowhere
                // else.
                if (connection != null) connection.NewValue = value;
            }
            get
            {
                var s = connection.NewValue;
                if (LogThis)
                {
                    logValue = s;
                }

                return s;
            }
        }


        /// <summary>
        /// This is forwarded without a null check, so call it only on a connected port, for example
        /// after PrepareConnectionForIteration has succeeded.
        /// </summary>
        public void SetIterationStartValue(double sValue)
        {
            connection.SetIterationStartValue(sValue);
        }


        /// <summary>
        /// Adopts a connection made elsewhere. A connection whose data type is not double is
        /// rejected with a framework exception before the cast below can run. A context mismatch
        /// only builds a warning, which is thrown when ExceptionHandling says to stop on warnings;
        /// otherwise the connection is accepted anyway.
        /// </summary>
        public override void SetConnection(Connection connection)
        {
            base.SetConnection(connection);
            if (connection.DataType != typeof(double))
                throw new SimulationFrameworkException("Port " + this.Name + " typeof should be double but is" +
                                                       connection.Name);

            if (connection.Context != contextType)
            {
                var warning = new SimulationFrameworkWarning("Port " + this.FullName + " had context \"" +
                                                             contextType.Name + "\" but Connection " + connection.Name +
                                                             " had context \"" + connection.Context.Name + "\"");
                if (ExceptionHandling.StopOnException(typeof(SimulationFrameworkWarning)))
                    throw warning;
            }

            this.connection = (Connection<double>)connection;
        }

        /// <summary>
        /// Creates a new connection named after FullName in this port's context, keeps it in place
        /// of any earlier one and returns it.
        /// </summary>
        public override Connection MakeConnection()
        {
            base.MakeConnection();
            connection = new Connection<double>(FullName, info, contextType);

            return connection;
        }

        /// <summary>
        /// The invariant culture always writes a point as the decimal separator, so 2.5 gives "2.5"
        /// on any system.
        /// </summary>
        public override string Log()
        {
            return logValue.ToString(CultureInfo.InvariantCulture);
        }

        protected internal override string Log3600()
        {
            return Log();
        }

        /// <summary>
        /// Seeds logValue so that a log taken before any access still has a value: the connection's
        /// old value if connected, else the context's InitialValue parsed with the invariant
        /// culture ("1.5" gives 1.5), else 0.0. Nothing happens while LogThis is false.
        /// </summary>
        public override void Initialise()
        {
            if (LogThis)
            {
                if (connection != null)
                {
                    logValue = connection.OldValue;
                }
                else if (contextType.InitialValue != "")
                {
                    logValue = (double)Convert.ChangeType(contextType.InitialValue, typeof(double),
                        CultureInfo.InvariantCulture);
                }
                else
                {
                    logValue = 0.0;
                }
            }
        }

        /// <summary>
        /// An unconnected iteration port is treated as an error here rather than being skipped.
        /// </summary>
        public void PrepareConnectionForIteration()
        {
            if (connection != null)
                connection.SetAsIterationStartPoint();
            else
                throw new SimulationException("Iteration port " + FullName + " is unconnected.");
        }
    }

    /// <summary>
    /// Handles connections exactly as IterationPort does, but it is not added to the owner's
    /// IterationPorts, and logged values go to a LogValueHandler of type Max.
    /// </summary>
    public class MaxPort : Port
    {
        protected Connection<double> connection;


        public MaxPort(Component c, string n, SimulationInfo i, ContextType contextType,
            PortClassification classification)
            : base(c, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
        }

        public MaxPort(Component c, string n, SimulationInfo i, ContextType contextType)
            : this(c, n, i, contextType, PortClassification.Neutral)
        {
        }

        public MaxPort(SubComponent sc, string n, SimulationInfo i, ContextType contextType,
            PortClassification classification)
            : base(sc, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
        }

        public MaxPort(SubComponent sc, string n, SimulationInfo i, ContextType contextType)
            : this(sc, n, i, contextType, PortClassification.Neutral)
        {
        }


        public override Connection Connection => connection;


        public override bool NewValueAvailable => connection != null && connection.NewValueAvailable;


        /// <summary>
        /// Created only in Initialise and only when LogThis is set. Initialise must therefore run
        /// before any logged read or write, and before Log or Log3600 is called.
        /// </summary>
        private LogValueHandler _valueLogger;

        /// <summary>
        /// Old-value reads are passed on with AddIfNewer, while NewValue reads and writes use
        /// WriteLog.
        /// </summary>
        public double OldValue
        {
            get
            {
                var s = connection.OldValue;
                if (LogThis)
                {
                    _valueLogger.AddIfNewer(info, s);
                }

                return s;
            }
        }


        public double NewValue
        {
            set
            {
                if (LogThis)
                {
                    _valueLogger.WriteLog(value, info);
                }

                if (connection != null) connection.NewValue = value;
            }
            get
            {
                var s = connection.NewValue;
                if (LogThis)
                {
                    _valueLogger.WriteLog(s, info);
                }

                return s;
            }
        }

        /// <summary>
        /// Builds a fresh handler on every call while logging is on, replacing any earlier one.
        /// </summary>
        public override void Initialise()
        {
            if (LogThis)
            {
                _valueLogger = new LogValueHandler(this, info, LogValueType.Max);
            }
        }

        /// <summary>
        /// Applies the same type and context checks as IterationPort.SetConnection.
        /// </summary>
        public override void SetConnection(Connection connection)
        {
            base.SetConnection(connection);
            if (connection.DataType != typeof(double))
                throw new SimulationFrameworkException("Port " + Name + " typeof should be double but is" +
                                                       connection.Name);

            if (connection.Context != contextType)
            {
                var warning = new SimulationFrameworkWarning("Port " + FullName + " had context \"" + contextType.Name +
                                                             "\" but Connection " + connection.Name +
                                                             " had context \"" + connection.Context.Name + "\"");
                if (ExceptionHandling.StopOnException(typeof(SimulationFrameworkWarning)))
                    throw warning;
            }

            this.connection = (Connection<double>)connection;
        }

        public override Connection MakeConnection()
        {
            base.MakeConnection();
            connection = new Connection<double>(FullName, info, contextType);

            return connection;
        }

        /// <summary>
        /// Unlike IterationPort, Log and Log3600 ask the handler for two separate results.
        /// </summary>
        public override string Log()
        {
            return _valueLogger.Log(info);
        }

        protected internal override string Log3600()
        {
            return _valueLogger.Log3600(info);
        }
    }

    /// <summary>
    /// Same as MaxPort except that the handler aggregates with LogValueType.Sum, and one extra
    /// constructor defaults the context to Contexts.Unspecific.
    /// </summary>
    public class SumPort : Port
    {
        protected Connection<double> connection;


        public SumPort(Component c, string n, SimulationInfo i, ContextType contextType,
            PortClassification classification)
            : base(c, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
        }

        public SumPort(Component c, string n, SimulationInfo i, ContextType contextType)
            : this(c, n, i, contextType, PortClassification.Neutral)
        {
        }

        public SumPort(Component c, string n, SimulationInfo i, PortClassification classification)
            : this(c, n, i, Contexts.Unspecific, classification)
        {
        }

        public SumPort(SubComponent sc, string n, SimulationInfo i, ContextType contextType,
            PortClassification classification)
            : base(sc, n, i)
        {
            this.contextType = contextType;
            this.classification = classification;
        }

        public SumPort(SubComponent sc, string n, SimulationInfo i, ContextType contextType)
            : this(sc, n, i, contextType, PortClassification.Neutral)
        {
        }


        public override Connection Connection => connection;


        public override bool NewValueAvailable => connection != null && connection.NewValueAvailable;


        /// <summary>
        /// Present only after Initialise has run with LogThis set, as in MaxPort.
        /// </summary>
        private LogValueHandler _valueLogger;

        public double OldValue
        {
            get
            {
                var s = connection.OldValue;
                if (LogThis)
                {
                    _valueLogger.AddIfNewer(info, s);
                }

                return s;
            }
        }


        public double NewValue
        {
            set
            {
                if (LogThis)
                {
                    _valueLogger.WriteLog(value, info);
                }

                if (connection != null) connection.NewValue = value;
            }
            get
            {
                var s = connection.NewValue;
                if (LogThis)
                {
                    _valueLogger.WriteLog(s, info);
                }

                return s;
            }
        }

        public override void Initialise()
        {
            if (LogThis)
            {
                // Sum is the only difference from MaxPort.Initialise.
                _valueLogger = new LogValueHandler(this, info, LogValueType.Sum);
            }
        }

        public override void SetConnection(Connection connection)
        {
            base.SetConnection(connection);
            if (connection.DataType != typeof(double))
                throw new SimulationFrameworkException("Port " + Name + " typeof should be double but is" +
                                                       connection.Name);

            if (connection.Context != contextType)
            {
                var warning = new SimulationFrameworkWarning("Port " + FullName + " had context \"" + contextType.Name +
                                                             "\" but Connection " + connection.Name +
                                                             " had context \"" + connection.Context.Name + "\"");
                if (ExceptionHandling.StopOnException(typeof(SimulationFrameworkWarning)))
                    throw warning;
            }

            this.connection = (Connection<double>)connection;
        }

        public override Connection MakeConnection()
        {
            base.MakeConnection();
            connection = new Connection<double>(FullName, info, contextType);

            return connection;
        }

        public override string Log()
        {
            return _valueLogger.Log(info);
        }

        protected internal override string Log3600()
        {
            return _valueLogger.Log3600(info);
        }
    }
}
