/*
 * Wraps a typed value for display. Its long caption, short caption and optional unit text are
 * looked up in the Resources resource manager under the name of the member that a lambda selects.
 * An optional Quantity and Unit convert between the stored value and the number shown to the user.
 * ValueGui, MinGui and MaxGui read their value as a double and pass it through ConvertDoubleToGui,
 * and the ValueGui setter converts a user-entered number back before storing it. Formatting
 * helpers join caption, converted value and unit text. The extension class clamps double and int
 * values into the Min..Max range.
 */
using System;
using System.Linq.Expressions;
using QuareTix.Common;
using QuareTix.PV.Common;
using Newtonsoft.Json;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ValueForGui<T>
    {
        private string _unitText;
        private object _Min;
        private object _Max;
        private Quantity _quantity;
        private Unit _unit;
        private T _value;
        private Expression<Func<Resources, object>> _captionMember;
        private Expression<Func<Resources, object>> _shortCaptionMember;
        /// <summary>
        /// Set only by the three-argument constructor. When it is not null, it takes priority over
        /// both Quantity and _unitText in UnitText.
        /// </summary>
        private readonly Expression<Func<Resources, object>> _unitTextMember;

        public ValueForGui()
        {
        }

        public ValueForGui(Expression<Func<Resources, object>> caption, Expression<Func<Resources, object>> shortCaption)
        {
            CaptionMember = caption;
            ShortCaptionMember = shortCaption;
        }

        /// <summary>
        /// The one caption expression serves as both the long and the short caption.
        /// </summary>
        public ValueForGui(Expression<Func<Resources, object>> caption)
        {
            CaptionMember = caption;
            ShortCaptionMember = caption;
        }

        public ValueForGui(Expression<Func<Resources, object>> caption, Expression<Func<Resources, object>> shortCaption,
            Expression<Func<Resources, object>> unitText)
        {
            CaptionMember = caption;
            ShortCaptionMember = shortCaption;
            _unitTextMember = unitText;
        }

        public string Caption
        {
            get { return GetResourceValue(CaptionMember); }
        }

        public object Max
        {
            get { return _Max; }
            set { _Max = value; }
        }

        public double MaxGui
        {
            // Max is formatted with invariant culture and parsed back with invariant culture, so a
            // Max of any numeric type converts. A null or non-numeric Max becomes the empty string
            // or fails to parse, so the result is 0.
            get { return ConvertToGuiDouble(Convert.ToString(Max, System.Globalization.CultureInfo.InvariantCulture)); }
        }

        public object Min
        {
            get { return _Min; }
            set { _Min = value; }
        }

        public double MinGui
        {
            get { return ConvertToGuiDouble(Convert.ToString(Min, System.Globalization.CultureInfo.InvariantCulture)); }
        }

        public Quantity Quantity
        {
            // Setters are public, but the getters are private: Quantity and Unit are read only
            // inside this class to choose the conversion path.
            private get { return _quantity; }
            set { _quantity = value; }
        }

        public string ShortCaption
        {
            get { return GetResourceValue(ShortCaptionMember); }
        }

        public Unit Unit
        {
            private get { return _unit; }
            set { _unit = value; }
        }

        public string UnitText
        {
            get
            {
                // Priority order: the resource-selected unit text, then the Quantity's unit
                // symbol, then whatever was assigned through the setter. The assigned text is
                // ignored whenever either of the first two is available.
                return _unitTextMember != null
                    ? GetResourceValue(_unitTextMember)
                    : Quantity != null ? Quantity.GetUnitSymbol() : _unitText;
            }
            set { _unitText = value; }
        }

        [JsonProperty]
        public T Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string ValueAndUnit
        {
            get
            {
                // With a Quantity, the converted GUI value is rounded to one decimal and formatted
                // in the current culture. Without one, Value is formatted raw: a Value of 3 with
                // UnitText "kW" gives "3 kW".
                return string.Format("{0} {1}",
                    Quantity != null ? QuareTix.Common.AlsavexExtensionMethods.Round(ValueGui, 1).ToString(System.Globalization.CultureInfo.CurrentCulture) : Value.ToString(), UnitText);
            }
        }

        public double ValueGui
        {
            get { return ConvertToGuiDouble(Value); }
            // The reverse of the getter path. With both a Quantity and a Unit, the user number is
            // converted into that unit; with only a Quantity, it is converted to SI. Without a
            // Quantity it is stored unchanged.
            set
            {
                if (Quantity != null)
                {
                    double valueShownInUnit;
                    if (Unit != null)
                    {
                        valueShownInUnit = value.ToUnitValueFromUserValue(Unit, Quantity);
                    }
                    else
                    {
                        valueShownInUnit = value.ToSIValueForQuantity(Quantity);
                    }
                    // Convert.ChangeType to an int T rounds to the nearest even number, so 2.5 is
                    // stored as 2 and 3.5 as 4.
                    _value = (T)System.Convert.ChangeType(valueShownInUnit, typeof(T));
                }
                else
                {
                    _value = (T)System.Convert.ChangeType(value, typeof(T));
                }
            }
        }

        public double ValueSi
        {
            get
            {
                double val;
                // Parses with the current culture, matching how ToString formats the value.
                // Unparsable text yields 0 rather than an exception.
                if (!double.TryParse(_value.ToString(), out val))
                {
                    return 0;
                }

                if (Unit == null)
                {
                    return val;
                }

                // Converts from the stored Unit to SI. Without a Unit, the parsed number is taken
                // to be SI already and returned as it is.
                return val.ToSIValue(Unit);
            }
        }

        public Expression<Func<Resources, object>> CaptionMember
        {
            get { return _captionMember; }
            set { _captionMember = value; }
        }

        public Expression<Func<Resources, object>> ShortCaptionMember
        {
            get { return _shortCaptionMember; }
            set { _shortCaptionMember = value; }
        }

        private string GetResourceValue(Expression<Func<Resources, object>> expression)
        {
            var me = ToMemberExpression(expression);
            // The resource key is the selected member's name: r => r.PowerCaption looks up the
            // string "PowerCaption".
            return Resources.ResourceManager.GetString(me.Member.Name);
        }

        /// <summary>
        /// Accepts three expression shapes. The first is plain member access. The second is a
        /// Convert node around member access, as when the member's type is converted to object. The
        /// third is a method call on a member, where the member the method is called on is taken,
        /// so r =&gt; r.Name.ToString() yields Name. A null expression or any other shape returns
        /// null.
        /// </summary>
        private MemberExpression ToMemberExpression<TSource, TResult>(Expression<Func<TSource, TResult>> expression)
        {
            if (expression == null)
            {
                return null;
            }

            var memberExpression = expression.Body as MemberExpression;
            if (memberExpression != null)
            {
                return memberExpression;
            }

            var unaryExpression = expression.Body as UnaryExpression;
            if (unaryExpression != null)
            {
                var operand = unaryExpression.Operand;

                var operandMember = operand as MemberExpression;
                if (operandMember != null)
                {
                    return operandMember;
                }

                var methodCall = operand as MethodCallExpression;
                if (methodCall != null)
                {
                    return methodCall.Object as MemberExpression;
                }
            }

            return null;
        }

        public string GetCaptionAndValue()
        {
            return string.Format("{0}: {1}", Caption, ValueAndUnit);
        }

        public string ValueGuiRounded(int decimals)
        {
            return ValueGui.Round(decimals).ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        public double ConvertToGuiDouble(string vString)
        {
            double vDouble;
            // Uses invariant culture with NumberStyles.Float, so exponent forms such as "1E3"
            // parse. Unparsable text returns 0 without running any unit conversion.
            return !double.TryParse(vString, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out vDouble) ? 0 : ConvertDoubleToGui(vDouble);
        }

        /// <summary>
        /// Shared by every GUI getter. It converts from the stored unit when a Unit is set,
        /// otherwise from SI, and passes the number through untouched when no Quantity is set.
        /// </summary>
        private double ConvertDoubleToGui(double vDouble)
        {
            if (Quantity != null)
            {
                if (Unit == null)
                {
                    return vDouble.ToUserValue(Quantity);
                }
                else
                {
                    return vDouble.ToUserValueFromUnitValue(Unit, Quantity);
                }
            }
            else
            {
                return vDouble;
            }
        }

        public double ConvertToGuiDouble(T value)
        {
            double vDouble;
            // Unlike the string overload, this parses with the current culture, matching how
            // value.ToString() formatted the number.
            return !double.TryParse(value.ToString(), out vDouble) ? 0 : ConvertDoubleToGui(vDouble);
        }


        /// <summary>
        /// Any exception from caption lookup or formatting is swallowed, and an empty string is
        /// returned so display code never receives it.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return GetCaptionAndValue();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }

    public static class ValueForGuiExtensions
    {
        /// <summary>
        /// Compares against Max first and then Min. If Min exceeds Max, the value ends at Min: with
        /// Min 10, Max 5 and Value 7, the value becomes 5 and then 10.
        /// </summary>
        public static void EnsureMinMaxOnDoubleValue(this ValueForGui<double> instance)
        {
            if (instance.Value > instance.Max.ToDouble())
            {
                instance.Value = instance.Max.ToDouble();
            }

            if (instance.Value < instance.Min.ToDouble())
            {
                instance.Value = instance.Min.ToDouble();
            }
        }

        /// <summary>
        /// Same order as the double version, using integer comparisons.
        /// </summary>
        public static void EnsureMinMaxOnIntValue(this ValueForGui<int> instance)
        {
            if (instance.Value > instance.Max.ToInt())
            {
                instance.Value = instance.Max.ToInt();
            }

            if (instance.Value < instance.Min.ToInt())
            {
                instance.Value = instance.Min.ToInt();
            }
        }
    }
}
