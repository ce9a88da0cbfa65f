using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Cloneable state variable: Variable to be used by all components and sub-components. Iteration loop backup enabled.
    /// </summary>
    public class CloneableStateVariable : StateVariable
    {
        /// <summary>
        /// The iteration loop variable
        /// </summary>
        private ICloneable variable;

        /// <summary>
        /// Backups for the iteration loop
        /// </summary>
        private List<ICloneable> variableBackup;

        /// <summary>
        /// Constructor for CSV initialisation of CloneableStateVariable for a Component
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloneableStateVariable(Component c, string n, SimulationInfo i, ContextType contextType)
            : base(c, n, i)
        {
            // The backup list starts empty; backup indexes count from 0 in the order RememberValue
            // was called.
            variableBackup = new List<ICloneable>();
            this.contextType = contextType;
        }

        /// <summary>
        /// Constructor for CSV initialisation of CloneableStateVariable for a SubComponent
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloneableStateVariable(SubComponent sc, string n, SimulationInfo i, ContextType contextType)
            : base(sc, n, i)
        {
            variableBackup = new List<ICloneable>();
            this.contextType = contextType;
        }

        /// <summary>
        /// Get/set value
        /// </summary>
        public ICloneable Value
        {
            // Both get and set clone, so callers never share the stored object; reading before a
            // value is set throws on null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (ICloneable)variable.Clone(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { variable = (ICloneable)value.Clone(); }
        }
        
        /// <summary>
        /// Remember value (for iteration loops)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void RememberValue()
        {
            // The current object itself is stored, not a copy; this is safe while Value always
            // replaces variable with a fresh clone.
            variableBackup.Add(variable);
        }

        /// <summary>
        /// Forget value (for iteration loops)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ForgetValue()
        {
            variableBackup.Clear();
        }

        /// <summary>
        /// Forget value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ForgetValue(int i)
        {
            // Removing an entry moves every later index down by one.
            variableBackup.RemoveAt(i);
        }

        /// <summary>
        /// Reset to iteration loop value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Reset(int i)
        {
            // After a reset, variable and the backup entry are the same object until Value is set
            // again.
            variable = variableBackup[i];
        }

        /// <summary>
        /// Log value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log()
        {
            return "";
        }

        /// <summary>
        /// Log value for 3600s
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log3600()
        {
            return Log();
        }

        /// <summary>
        /// Set value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetInitalValueFromString(string textValue)
        {
            // No value is parsed from the text; only the initialised flag is set.
            initialised = true;
        }

        /// <summary>
        /// Get value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string InitalValueAsString()
        {
            return "";
        }

        /// <summary>
        /// Initialise state variable
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Initialise()
        {
            // Each start clears the value, so Value must be set before it is read.
            variable = null;
        }
    }
}
