/*
 * State variables store a value for a component or subcomponent and can save and roll it back.
 * RememberValue appends the current value to a backup list, Reset(i) restores the i-th saved
 * entry, and ForgetValue clears the list or removes one entry. Initialise picks the start value
 * from, in order, text given through SetInitalValueFromString, the context's InitialValue text, or
 * a default, and InitalValueAsString reports the same choice as text. The variants store and log
 * cloned objects, arrays, single values through a LogValueHandler, or text notices gathered per
 * log interval. CubicSpline is a separate interpolation helper.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// The setter stores a clone and the getter returns a clone, so the stored reference itself is
    /// never handed out. Setting null throws, because Clone is called on the value. The getter
    /// returns null while nothing is stored, as after Initialise.
    /// </summary>
    public class CloneableStateVariable : StateVariable
    {
        private ICloneable value;
        private List<ICloneable> backupValues;


        public CloneableStateVariable(Component c, string n, SimulationInfo i, ContextType contextType)
            : base(c, n, i)
        {
            backupValues = new List<ICloneable>();
            this.contextType = contextType;
        }

        public CloneableStateVariable(SubComponent sc, string n, SimulationInfo i, ContextType contextType)
            : base(sc, n, i)
        {
            backupValues = new List<ICloneable>();
            this.contextType = contextType;
        }


        public ICloneable Value
        {
            set => this.value = (ICloneable)value.Clone();

            get => (ICloneable)this.value?.Clone();
        }


        protected internal override void RememberValue()
        {
            // Backups keep the reference without cloning. This is enough because the members of
            // this class only replace the field and never change the object it points to.
            backupValues.Add(value);
        }

        protected internal override void ForgetValue()
        {
            backupValues.Clear();
        }

        protected internal override void ForgetValue(int i)
        {
            backupValues.RemoveAt(i);
        }

        protected internal override void Reset(int i)
        {
            this.value = backupValues[i];
        }

        protected internal override string Log()
        {
            return "";
        }

        protected internal override string Log3600()
        {
            return Log();
        }

        /// <summary>
        /// Only marks the variable as initialised; the text is ignored, and Initialise still starts
        /// from null.
        /// </summary>
        protected internal override void SetInitalValueFromString(string textValue)
        {
            initialised = true;
        }

        protected internal override string InitalValueAsString()
        {
            return "N/A";
        }

        protected internal override void Initialise()
        {
            this.value = null;
        }
    }

    /// <summary>
    /// Holds an array of T, which is read and written as text separated by ";" using the invariant
    /// culture.
    /// </summary>
    public class ArrayStateVariable<T> : StateVariable
    {
        private T[] value;
        private List<T[]> backupValues;
        private T[] initaliValue;


        public ArrayStateVariable(Component c, string n, SimulationInfo i, ContextType contextType)
            : base(c, n, i)
        {
            backupValues = new List<T[]>();
            this.contextType = contextType;
        }


        /// <summary>
        /// The array is stored and returned by reference. A caller that changes its elements
        /// therefore also changes any backup, or the initial value, that holds the same array.
        /// </summary>
        public T[] Value
        {
            set => this.value = value;

            get => value;
        }


        protected internal override void RememberValue()
        {
            backupValues.Add(value);
        }

        protected internal override void ForgetValue()
        {
            backupValues.Clear();
        }

        protected internal override void ForgetValue(int i)
        {
            backupValues.RemoveAt(i);
        }

        protected internal override void Reset(int i)
        {
            this.value = backupValues[i];
        }

        protected internal override string Log()
        {
            return string.Join(";", value.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
        }

        protected internal override string Log3600()
        {
            return Log();
        }

        /// <summary>
        /// For example, "1;2;3" with T = int gives {1, 2, 3}, and text without ";" gives a
        /// one-element array. An element that cannot be converted makes Convert.ChangeType throw.
        /// </summary>
        protected internal override void SetInitalValueFromString(string textValue)
        {
            initialised = true;

            //Split at ";"

            var splits = textValue.Split(';');
            initaliValue = new T[splits.Length];
            for (var x = 0; x < splits.Length; x++)
                initaliValue[x] = (T)Convert.ChangeType(splits[x], typeof(T), CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// The last case formats default(T) in lower case, for example "false" for bool, which
        /// matches the one-element default array that Initialise creates.
        /// </summary>
        protected internal override string InitalValueAsString()
        {
            if (initialised)
                return string.Join(";", initaliValue.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
            if (contextType.InitialValue != "")
                return contextType.InitialValue;
            return default(T).ToString().ToLower();
        }

        protected internal override void Initialise()
        {
            if (initialised)
                value = initaliValue;
            else if (contextType.InitialValue != "")
            {
                var splits = contextType.InitialValue.Split(';');
                var returnValue = new T[splits.Length];
                for (var x = 0; x < splits.Length; x++)
                    returnValue[x] = (T)Convert.ChangeType(splits[x], typeof(T),
                            CultureInfo.InvariantCulture);

                value = returnValue;
            }
            else
            {
                // The fallback is a single element holding default(T), for example {0} for int.
                value = new T[1];
            }
        }
    }

    public class StateVariable<T> : StateVariable
    {
        private LogValueHandler _valueLogger;
        /// <summary>
        /// Sum when one of the constructors without lvt is used: the first of the log types this
        /// engine's LogValueHandler was written with.
        /// </summary>
        private readonly LogValueType lvt = LogValueType.Sum;

        private T value;
        private List<T> backupValues;
        /// <summary>
        /// Set only by SetInitalValueFromString; it stays default(T) when that method received
        /// empty text or "Not Set".
        /// </summary>
        private T initaliValue;


        /// <summary>
        /// _valueLogger exists only after Initialise has run with LogThis set, so with logging on,
        /// Value must not be used before Initialise.
        /// </summary>
        public T Value
        {
            set
            {
                if (LogThis && _valueLogger.IsValueTypeDouble())
                {
                    _valueLogger.WriteLog(Convert.ToDouble(value), info);
                }

                this.value = value;
            }
            get
            {
                if (LogThis && _valueLogger.IsValueTypeDouble())
                {
                    _valueLogger.WriteLog(Convert.ToDouble(this.value), info);
                }

                return this.value;
            }
        }

        /// <summary>
        /// For example, a context InitialValue of "3" becomes 3 for T = int. The handler is rebuilt
        /// on every call, replacing any earlier one.
        /// </summary>
        protected internal override void Initialise()
        {
            if (initialised)
                value = initaliValue;
            else if (contextType.InitialValue != "")
                value = (T)Convert.ChangeType(contextType.InitialValue, typeof(T), CultureInfo.InvariantCulture);
            else
                value = default(T);

            if (LogThis)
            {
                _valueLogger = new LogValueHandler(this, info, lvt);
            }
        }

        protected internal override void RememberValue()
        {
            backupValues.Add(value);
        }

        /// <summary>
        /// Replaces the list rather than clearing it. Indices later passed to Reset and
        /// ForgetValue(int) count from entries remembered after this call.
        /// </summary>
        protected internal override void ForgetValue()
        {
            backupValues = new List<T>();
        }

        protected internal override void ForgetValue(int i)
        {
            // Removing entry i moves every later backup down by one, so a later Reset must use the
            // shifted index.
            backupValues.RemoveAt(i);
        }

        protected internal override void Reset(int i)
        {
            value = backupValues[i];
        }

        protected internal override string Log()
        {
            if (!_valueLogger.IsValueTypeDouble())
            {
                return _valueLogger.LogUnknownType(value.ToString());
            }

            return _valueLogger.Log(info);
        }

        protected internal override string Log3600()
        {
            if (!_valueLogger.IsValueTypeDouble())
            {
                return _valueLogger.LogUnknownType(value.ToString());
            }
            return _valueLogger.Log3600(info);
        }

        /// <summary>
        /// Marks the variable as initialised even for empty text or "Not Set". In that case
        /// Initialise uses default(T) rather than the context's InitialValue.
        /// </summary>
        protected internal override void SetInitalValueFromString(string textValue)

        {
            initialised = true;

            if (string.IsNullOrEmpty(textValue) || textValue == "Not Set")
                return;

            initaliValue = (T)Convert.ChangeType(textValue, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "Not Set" is returned when default(T) is null, and SetInitalValueFromString treats that
        /// same text as no value, so the round trip keeps the variable unset.
        /// </summary>
        protected internal override string InitalValueAsString()
        {
            if (initialised)
                return (string)Convert.ChangeType(initaliValue, typeof(string), CultureInfo.InvariantCulture);
            if (contextType.InitialValue != "")
                return contextType.InitialValue;
            return default(T) == null ? "Not Set" : default(T).ToString().ToLower();
        }

        public StateVariable(Component c, string n, SimulationInfo i)
            : this(c, n, i, Contexts.Unspecific)
        {
        }

        public StateVariable(SubComponent sc, string n, SimulationInfo i)
            : this(sc, n, i, Contexts.Unspecific)
        {
        }

        public StateVariable(Component c, string n, SimulationInfo i, ContextType contextType)
            : base(c, n, i)
        {
            backupValues = new List<T>();

            this.contextType = contextType;
        }

        public StateVariable(Component sc, string n, SimulationInfo i, ContextType contextType, LogValueType lvt)
             : base(sc, n, i)
        {
            backupValues = new List<T>();

            this.contextType = contextType;
            this.lvt = lvt;
        }

        public StateVariable(SubComponent sc, string n, SimulationInfo i, ContextType contextType)
            : base(sc, n, i)
        {
            backupValues = new List<T>();
            this.contextType = contextType;
        }

        public StateVariable(SubComponent sc, string n, SimulationInfo i, ContextType contextType, LogValueType lvt)
             : base(sc, n, i)
        {
            backupValues = new List<T>();

            this.contextType = contextType;
            this.lvt = lvt;
        }
    }

    /// <summary>
    /// Holds a text notice. Initialise turns logging on, the setter keeps one entry per time step,
    /// and Log joins the entries collected since the previous log.
    /// </summary>
    public class NoticeStateVariable : StateVariable
    {
        private List<string> backupStrings;

        private string strVal;

        /// <summary>
        /// timeList begins each interval with the current simulation time and has no matching
        /// logList entry, so it holds one more entry than logList. logList exists only after
        /// Initialise, so Initialise must run before Value is set.
        /// </summary>
        private List<string> logList;
        private List<double> timeList;

        private string initalStringValue;

        public NoticeStateVariable(Component c, string n, SimulationInfo i, ContextType contextType)
            : base(c, n, i)
        {
            backupStrings = new List<string>();
            timeList = new List<double>();
            this.contextType = contextType;
        }

        public NoticeStateVariable(SubComponent sc, string n, SimulationInfo i, ContextType contextType)
            : base(sc, n, i)
        {
            backupStrings = new List<string>();
            timeList = new List<double>();
            this.contextType = contextType;
        }

        /// <summary>
        /// Repeated writes within one step overwrite the same entry. For example, with
        /// EndOfTimeStep 60 and timeList ending at 0, writing "a" appends "a" with time 60, and a
        /// second write of "b" in the same step replaces it. A last time lying after the current
        /// step end is dropped together with its entry before this check.
        /// </summary>
        public string Value
        {
            set
            {
                if (LogThis)
                {
                    //Remove values that are from same time step.
                    if (timeList.Last() > info.EndOfTimeStep)
                    {
                        timeList.Remove(timeList.Last());
                        logList.RemoveAt(logList.Count - 1);
                    }

                    if (timeList.Last() < info.EndOfTimeStep)
                    {
                        logList.Add(value);
                        timeList.Add(info.EndOfTimeStep);
                    }
                    else
                    {
                        logList[logList.Count - 1] = value;
                    }
                }

                strVal = value;
            }
            get => strVal;
        }


        protected internal override void RememberValue()
        {
            backupStrings.Add(strVal);
        }

        protected internal override void ForgetValue()
        {
            backupStrings.Clear();
        }

        protected internal override void ForgetValue(int i)
        {
            backupStrings.RemoveAt(i);
        }

        protected internal override void Reset(int i)
        {
            strVal = backupStrings[i];
        }

        /// <summary>
        /// Empty entries are skipped, as is any entry equal to the end of the text built so far.
        /// For example, "a", "", "b", "b" gives "a : b". Because the comparison looks at the end of
        /// the whole text, "b" after "ab" is also skipped. Afterwards both lists are emptied and
        /// timeList is seeded again.
        /// </summary>
        protected internal override string Log()
        {
            var s = " : ";
            var returnString = new StringBuilder();
            {
                foreach (var st in logList)
                {
                    if (string.IsNullOrEmpty(st)) { continue; }

                    if (returnString.Length == 0)
                    {
                        returnString.Append(st);
                    }
                    else
                    {
                        var reS = st.Length;
                        // An entry longer than the text built so far cannot match its end, so it
                        // is always appended.
                        if (returnString.Length >= reS)
                        {
                            var cutString = returnString.ToString(returnString.Length - reS, reS);

                            if (cutString != st)
                            {
                                returnString.Append(s + st);
                            }
                        }
                        else
                        {
                            returnString.Append(s + st);
                        }
                    }
                }
            }
            logList.Clear();
            timeList.Clear();
            timeList.Add(info.SimulationTime);
            return returnString.ToString();
        }

        /// <summary>
        /// This runs the same clearing Log, so whichever of the two is called first receives the
        /// collected notices.
        /// </summary>
        protected internal override string Log3600()
        {
            return Log();
        }

        protected internal override void SetInitalValueFromString(string textValue)
        {
            initialised = true;
            initalStringValue = textValue;
        }

        protected internal override string InitalValueAsString()
        {
            if (initialised)
                return initalStringValue;
            if (contextType.InitialValue != "")
                return contextType.InitialValue;
            return string.Empty;
        }

        protected internal override void Initialise()
        {
            if (initialised)
                strVal = initalStringValue;
            else if (contextType.InitialValue != "")
                strVal = contextType.InitialValue;
            else
                strVal = string.Empty;


            // Forces logging on whatever LogThis was before, so notices are always collected; both
            // lists are sized for info.NumberOfStepsBetweenLogs entries.
            LogThis = true;
            if (LogThis)
            {
                logList = new List<string>(info.NumberOfStepsBetweenLogs);
                timeList = new List<double>(info.NumberOfStepsBetweenLogs) { info.SimulationTime };
            }
        }
    }

    /// <summary>
    /// Natural cubic spline. The constructor solves once for the second derivatives at the sample
    /// points, with both end values fixed at zero. Rechne evaluates the cubic piece containing x,
    /// and Rechne_lin interpolates linearly between the same points.
    /// </summary>
    public class CubicSpline
    {
        double[] a;
        double[] h;
        double[] mue;
        double[] b;
        double[] u;

        double[] x;
        double[] y;
        int p;
        /// <summary>
        /// Xwerte must be strictly increasing, because each width H is used as a divisor. p_max is
        /// the number of points used and must be at least 3, since Mue[1] reads H[1]. The input
        /// arrays are kept by reference.
        /// </summary>
        public CubicSpline(double[] Xwerte, double[] Ywerte, int p_max)
        {
            x = Xwerte;
            y = Ywerte;
            p = p_max;

            double[] A = new double[p_max];
            double[] H = new double[p_max];
            double[] Mue = new double[p_max];
            double[] B = new double[p_max];
            double[] U = new double[p_max];
            int n = p_max - 1;

            // H holds the interval widths and U holds six times each interval's slope. For
            // example, the points (0,0), (1,1), (2,0) give H = {1, 1} and U = {6, -6}.
            for (int i = 0; i <= (n - 1); i++)
            {
                H[i] = Xwerte[i + 1] - Xwerte[i];
                U[i] = 6 * (Ywerte[i + 1] - Ywerte[i]) / H[i];
            }
            // Forward elimination of the tridiagonal system, whose row i has h[i-1],
            // 2(h[i-1]+h[i]) and h[i] with right side U[i]-U[i-1]; Mue and B are the reduced
            // diagonal and right side. In the example, Mue[1] = 4 and B[1] = -12.
            Mue[1] = 2 * (H[0] + H[1]);
            B[1] = U[1] - U[0];
            for (int i = 2; i <= n - 1; i++)
            {
                Mue[i] = 2 * (H[i] + H[i - 1]) - Math.Pow(H[i - 1], 2) / Mue[i - 1];
                B[i] = U[i] - U[i - 1] - (H[i - 1] * B[i - 1]) / Mue[i - 1];
            }
            // Back substitution with A[n] = A[0] = 0, the natural end condition. A holds the
            // second derivatives, for example A[1] = -12/4 = -3 in the example.
            A[n] = 0;
            for (int i = n - 1; i > 0; i--)
            {
                A[i] = (B[i] - H[i] * A[i + 1]) / Mue[i];
            }
            A[0] = 0;
            // out: A[0], H[i], Mue[i], B[i] and U[i] 
            this.a = A;
            this.h = H;
            this.mue = Mue;
            this.b = B;
            this.u = U;

        }
        /// <summary>
        /// Scans linearly for j with x[j] &lt; x &lt;= x[j+1], then evaluates y[j] + e*b + d*b^2 +
        /// c*b^3 in Horner form, where b = x - x[j]. In the example, Rechne(0.5) uses c = -0.5, d =
        /// 0 and e = 1.5 and returns 0.6875, where Rechne_lin returns 0.5.
        /// </summary>
        public double Rechne(double x)
        {
            // Outside the sample range the end y value is returned, with no extrapolation.
            if (x <= this.x[0])
                return y[0];
            if (x >= this.x[p - 1])
                return y[p - 1];

            var j = 0;
            while (x > this.x[j + 1]) j++;
            double b;
            b = x - this.x[j];
            double c = 1 / (6 * h[j]) * (a[j + 1] - a[j]); //cubic
            double d = (a[j]) / 2; //quadratic;
            double e = -h[j] / 6 * a[j + 1] - h[j] / 3 * a[j] + 1 / h[j] * (y[j + 1] - y[j]); //linear

            //interpolate Y 
            double Yb = this.y[j] + ((c * b + d) * b + e) * b;
            return Yb;
        }

        /// <summary>
        /// Draws a straight line between the two neighbouring points, found and clamped as in
        /// Rechne; the spline coefficients are not used.
        /// </summary>
        public double Rechne_lin(double x)
        {
            if (x <= this.x[0])
                return y[0];
            if (x >= this.x[p - 1])
                return y[p - 1];

            var j = 0;
            while (x > this.x[j + 1]) j++;
            double b;
            b = x - this.x[j];

            //interpolate Y 
            double Yb = this.y[j] + (b) * (y[j + 1] - y[j]) / (this.x[j + 1] - this.x[j]);
            return Yb;
        }
    }
}
