using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation
{
    public class StateVariable<T> : StateVariable
    {
        private LogValueHandler mLogValueHandler;
        private readonly LogValueType mLogValueType;

        private T mValue;
        private List<T> mStack;
        private T mInitialValue;

        public T Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
#if !DEBUG
                if (LogThis && mLogValueHandler.IsValueTypeDouble())
                {
                    double d = Convert.ToDouble(mValue);
                    mLogValueHandler.WriteLog(d, info);
                }
#endif
                return mValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
#if !DEBUG
                if (LogThis && mLogValueHandler.IsValueTypeDouble())
                {
                    double d = Convert.ToDouble(value);
                    mLogValueHandler.WriteLog(d, info);
                }
#endif
                mValue = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Initialise()
        {
            //Set non zero initial values
            if (initialised)
                mValue = mInitialValue;
            else if (contextType.InitialValue != "")
                mValue = (T)System.Convert.ChangeType(contextType.InitialValue, typeof(T), CultureInfo.InvariantCulture);
            else //default value of type
                mValue = default(T);
#if !DEBUG
            if (LogThis)
                mLogValueHandler = new LogValueHandler(this, info, mLogValueType);
#endif
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void RememberValue()
        {
            mStack.Add(mValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ForgetValue()
        {
            mStack = new List<T>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ForgetValue(int i)
        {
            mStack.RemoveAt(i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Reset(int i)
        {
            mValue = mStack[i];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log()
        {
            if (!mLogValueHandler.IsValueTypeDouble())
                return mLogValueHandler.LogUnknownType(mValue.ToString());

            return mLogValueHandler.Log(info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Log3600()
        {
            if (!mLogValueHandler.IsValueTypeDouble())
                return mLogValueHandler.LogUnknownType(mValue.ToString());

            return mLogValueHandler.Log3600(info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetInitalValueFromString(string textValue)
        {
            initialised = true;
            mInitialValue = (T)System.Convert.ChangeType(textValue, typeof(T), CultureInfo.InvariantCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string InitalValueAsString()
        {
            if (initialised)
                return (string)System.Convert.ChangeType(mInitialValue, typeof(string), CultureInfo.InvariantCulture);
            else if (contextType.InitialValue != "") //context default
                return contextType.InitialValue;
            else //default to type default
                return default(T) != null ? default(T).ToString().ToLower() : "null";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StateVariable(Component c, string n, SimulationInfo i, ContextType contextType)
            : base(c, n, i)
        {
            mStack = new List<T>();
            this.contextType = contextType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StateVariable(Component sc, string n, SimulationInfo i, ContextType contextType, LogValueType lvt) : base(sc, n, i)
        {
            mStack = new List<T>();
            this.contextType = contextType;
            mLogValueType = lvt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StateVariable(SubComponent sc, string n, SimulationInfo i, ContextType contextType)
            : base(sc, n, i)
        {
            mStack = new List<T>();
            this.contextType = contextType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StateVariable(SubComponent sc, string n, SimulationInfo i, ContextType contextType, LogValueType lvt) : base(sc, n, i)
        {
            mStack = new List<T>();
            this.contextType = contextType;
            mLogValueType = lvt;
        }
    }
}
