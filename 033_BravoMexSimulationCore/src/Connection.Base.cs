namespace BravoMex.Simulation.Core
{
    using System;
    /// <summary>
    /// Abstract Base class for  connection between, component ports and component parameters
    /// </summary>
    public abstract class Connection
    {
        protected internal SimulationInfo Info; // internal repository for time information
        /// <summary>
        /// validUntil compared to Info.EndOfTimeStep decides whether a value counts as current.
        /// EmptyValue moves it back by one step.
        /// </summary>
        protected internal double validUntil = 0.0; // value that describes how far in time the connection is valid

        public ContextType contextType;
        protected Type dataType;
        protected bool initalised = false;

        internal string myName;

        protected bool iterationValueAvailable = false;

        /// <summary>
        /// Tells the connection, that no new value is available for the connection
        /// </summary>
        public abstract void PrepareForNextStep();

        /// <summary>
        /// Resets the state of the connection for a new simulation with a new timeframe
        /// </summary>
        protected internal abstract void Reset();

        /// <summary>
        /// This method, don't use this, this can be freely used in a subclasses...(DG-ID)
        /// </summary>
        public abstract void Initialise();


        protected internal abstract void SetInitalValueFromString(string textValue);
        protected internal abstract string InitalValueAsString();

        protected Connection(string name, SimulationInfo info)
        {
            myName = name;
            this.Info = info;
        }

        /// <summary>
        /// Gets the context type of the connection
        /// </summary>
        public ContextType Context
        {
            get { return contextType; }
        }

        public Type DataType
        {
            get { return dataType; }
        }

        /// <summary>
        /// Gets the name of the connection (e.g. w with port system:out_w,heater:w,evaluate:w). 
        /// </summary>
        /// <summary>
        /// The connection's name joined with the full name of the port it was given to.
        /// </summary>
        public string FullName { get; set; }

        public string Name
        {
            get { return myName; }
        }

        /// <summary>
        /// Tells if a new, not already processed value is available.
        /// </summary>
        /// <remarks>
        /// This is necessary for System.Multiprocessing.
        /// From DateTime Values are written into connections (see MakeConnection) ==> unprocessed Values
        /// Within a proceeded Value an '.Evaluation()' was called. Delayed Values set 'validUntil' to a 
        /// later Time, newer already extrapolated to the Current Time, so <b>validUntil &gt; StepTime</b>.
        /// If 'validUntil' is less than the current <b>StepTime</b>, NewValueAvailable is
        /// allways <b>false</b>.
        /// 
        /// In a 'Evaluation()' function:
        /// 
        /// <code>if (!powerConn.NewValueAvailable) {return; /* or throw exception... */}</code>
        /// </remarks>
        public bool NewValueAvailable
        {
            get
            {
                // A value is new if it is valid up to at least the end of the current step, or if
                // an iteration value was set for this step.
                if (validUntil >= Info.EndOfTimeStep) return true;
                if (iterationValueAvailable) return true;
                else return false;
            }
        }

        /// <summary>
        /// Moves validity back by one step size, so NewValueAvailable turns false unless an
        /// iteration value is present.
        /// </summary>
        public void EmptyValue()
        {
            validUntil -= Info.StepSize;

        }


    }
}
