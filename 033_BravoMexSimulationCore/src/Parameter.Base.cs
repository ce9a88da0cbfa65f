/*
 * A named component setting that adds itself to its owning component's or subcomponent's parameter
 * list when constructed. Subclasses convert the value to and from text through the abstract
 * members.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public abstract class Parameter : IParameter
    {
        private string parentName = "";

        /// <summary>
        /// The type of "thing" the port can handle (e.g. temperature, power)
        /// </summary>
        protected ContextType contextType;

        private String myName;

        public String Name
        {
            get { return myName; }
        }

        /// <summary>
        /// An owner "Pump" and name "speed" give "Pump|speed", while ports and state variables join
        /// with "." instead.
        /// </summary>
        public String FullName
        {
            get { return parentName + "|" + myName; }
        }

        public abstract void SetValueFromString(String textValue);
        protected internal abstract String ValueAsString();

        public String ValueString
        {
            get { return ValueAsString(); }
        }

        public ContextType Context
        {
            get { return contextType; }
        }

        /// <summary>
        /// The owner's name is copied once here, so FullName keeps this name even if the owner's
        /// changes later.
        /// </summary>
        protected Parameter(Component c, String n)
        {
            myName = n;
            c.Parameters.Add(this);
            parentName = c.Name;
        }

        protected Parameter(SubComponent c, String n)
        {
            myName = n;
            c.Parameters.Add(this);
            parentName = c.Name;
        }
    }

}
