using System;
using BravoMex.Simulation;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Base class for Connection object, usually by using an converted <see cref="BravoMex.Simulation.ISimulationComponentWrapper.CouplingRate"/>
    /// </summary>
    public abstract class Connection
    {
        /// <summary>
        /// Main simulation information object (global)
        /// </summary>
        protected internal SimulationInfo Info;

        /// <summary>
        /// time until the connected signal is valid (SimTime) -  used by <see cref="Mapping"/>
        /// </summary>
        protected internal double validUntil;

        /// <summary>
        /// Signal context format.
        /// </summary>
        protected internal ContextType contextType;

        /// <summary>
        /// Value data type -  used by <see cref="Mapping"/>
        /// </summary>
        protected Type dataType;

        /// <summary>
        /// Initialised status indication.
        /// </summary>
        protected bool initalised;

        /// <summary>
        /// Signal name -  used by <see cref="Mapping"/>
        /// </summary>
        internal string name;
        /// <summary>
        /// Indicates that a value is available for the current iteration.
        /// </summary>
        protected bool iterationValueAvailable;

        /// <summary>
        /// Derived functionality is called at the end of a simulated time step.
        /// </summary>
        protected internal abstract void PrepareForNextStep();

        /// <summary>
        /// Reset the initialised signal (and clears buffers, required during initialisation or when C# code activates 
        /// <see cref="SimulationInfo.SystemResestApplied"/>)
        /// </summary>
        protected internal abstract void Reset();

        /// <summary>
        /// Interface to initalise the connection.
        /// </summary>
        protected internal abstract void Initialise();

        /// <summary>
        /// Sets the inital value of the connection to the value that is contained in this string.
        /// </summary>
        /// <param name="textValue">Vaöue in string form.</param>
        protected internal abstract void SetInitalValueFromString(string textValue);

        /// <summary>
        /// Returns the inital value in string form.
        /// </summary>
        /// <returns>Inital Value.</returns>
        protected internal abstract string InitalValueAsString();

        /// <summary>
        /// Constructor, called by all derived connections during composition.
        /// </summary>
        /// <param name="name">
        /// Name of the connection (combines the left and right port name)
        /// </param>
        /// <param name="info">
        /// Simulation info object, being the root object of the simulation.
        /// </param>
        protected Connection(string name, SimulationInfo info)
        {
            // Assigned only here. The field is internal, so code elsewhere in the assembly can
            // still change it.
            this.name = name;
            this.Info = info;
        }

        /// <summary>
        /// The context of the connection (e.g. the unit)
        /// </summary>
        public ContextType Context { get => contextType; }

        /// <summary>
        /// Type of object that is connection between ports, e.g. <see cref="float"/>
        /// </summary>
        public Type DataType { get => dataType; }

        /// <summary>
        /// name of this connection
        /// </summary>
	    public string Name { get => name; }

        /// <summary>
        /// Flag to indicate if a new value is avaialble in the connnection (set by <see cref="SetNewValue(T, double)"/>
        /// when the connection value is set)
        /// </summary>
        public bool NewValueAvailable
        {
            // A value counts as new while validUntil still reaches the end of the current step, or
            // while an in-iteration value is flagged. For example, validUntil 0.02 with
            // EndOfTimeStep 0.02 gives true.
            get
            {
                // use < "validUntil" reset in "PrepareForNextStep" here because the logic would be exactly the same as in
                // "PrepareForNextStep" and some connections use "NewValueAvailable" instead of "PrepareForNextStep" to erase the 
                // buffer instead
                if (validUntil >= Info.EndOfTimeStep)
                    return true;
                // This is checked after the time test, so an iteration value reports new even when
                // validUntil has already expired.
                if (iterationValueAvailable)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// EmptyValue reduce the time until this value is available by a time step. Usefull for special
        /// connections like <see cref="DelayConnection{T}"/>.
        /// <para>The EmptyValue routine is called in PrepareForNextStep, which is called at the end of
        /// the simulation step. This means that there is no new value for the next simulation step.
        /// In case of the delay this leads to the effect that there is a delay step, which means that the value
        /// is valid for the next system step.</para>
        /// </summary>
        protected internal void EmptyValue()
        {
            // Each call pulls validity back by exactly one step. For example, validUntil 0.03 with
            // StepSize 0.01 becomes 0.02. Calling it twice in the same step shortens validity by
            // two steps.
            validUntil -= Info.StepSize;
        }
    }
}
