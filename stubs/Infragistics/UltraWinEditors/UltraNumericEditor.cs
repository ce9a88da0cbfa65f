// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// numeric editors on Windows Forms' NumericUpDown. Value is an object of the NumericType set
// (int, double or decimal), MinValue/MaxValue limit typed and spun values (a value set in code is
// kept, as the callers set values before widening the range) and MaskInput sets the decimals.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer = 0, Double = 1, Decimal = 2 }

    public class ValidationErrorEventArgs : EventArgs { }

    public class UltraNumericEditorBase : NumericUpDown
    {
        public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

        private const decimal Limit = 1e15m;
        private NumericType numericType;
        private string maskInput;
        private object minValue, maxValue;
        private UIElementBorderStyle borderStyle;
        private bool valueSet;

        public UltraNumericEditorBase()
        {
            Minimum = -Limit;
            Maximum = Limit;
            DecimalPlaces = 0;
        }

        public event ValidationErrorEventHandler ValidationError;

        public NumericType NumericType
        {
            get => numericType;
            set { numericType = value; UpdateDecimals(); }
        }

        public object MinValue
        {
            get => minValue ?? Convert(Minimum);
            set => minValue = value;
        }

        public object MaxValue
        {
            get => maxValue ?? Convert(Maximum);
            set => maxValue = value;
        }

        /// <summary>Input mask such as "nnn.nn" or "{LOC}-n{2}.nnn%": the digits after the point set the decimals shown.</summary>
        public string MaskInput
        {
            get => maskInput;
            set { maskInput = value; UpdateDecimals(); }
        }

        /// <summary>The value as the NumericType set: int, double or decimal.</summary>
        [Bindable(true)]
        public new object Value
        {
            get => Convert(base.Value);
            set
            {
                if (value == null || value is DBNull) return;
                valueSet = true;
                var d = ToDecimal(value);
                base.Value = Math.Min(Maximum, Math.Max(Minimum, d));
            }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public char PromptChar { get; set; }
        public bool AlwaysInEditMode { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>Typed text outside MinValue..MaxValue raises ValidationError, whose handler may set Value (reading the last valid one); else the value is limited to the range.</summary>
        protected override void ValidateEditText()
        {
            if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var typed) && (typed < Low || typed > High))
            {
                valueSet = UserEdit = false; // the handler reads the last valid Value
                ValidationError?.Invoke(this, new ValidationErrorEventArgs());
                if (!valueSet) base.Value = Math.Min(High, Math.Max(Low, typed));
                UpdateEditText();
                return;
            }
            base.ValidateEditText();
        }

        public override void UpButton() { base.UpButton(); if (base.Value > High) base.Value = High; }
        public override void DownButton() { base.DownButton(); if (base.Value < Low) base.Value = Low; }

        private decimal Low => minValue == null ? Minimum : ToDecimal(minValue);
        private decimal High => maxValue == null ? Maximum : ToDecimal(maxValue);

        private object Convert(decimal d)
        {
            switch (numericType)
            {
                case NumericType.Double: return (double)d;
                case NumericType.Decimal: return d;
                default: return (int)Math.Round(d);
            }
        }

        /// <summary>The value as a decimal, limited to the editor's widest range (so double.MaxValue fits).</summary>
        private static decimal ToDecimal(object value)
        {
            var d = System.Convert.ToDouble(value, CultureInfo.CurrentCulture);
            return d >= (double)Limit ? Limit : d <= -(double)Limit ? -Limit : System.Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }

        private void UpdateDecimals()
        {
            if (numericType == NumericType.Integer) { DecimalPlaces = 0; return; }
            var mask = maskInput ?? string.Empty;
            var point = mask.LastIndexOf('.');
            int places = 2;
            if (point >= 0)
            {
                var tail = mask.Substring(point + 1);
                places = 0;
                foreach (var ch in tail) if (ch == 'n' || ch == '#') places++;
                if (tail.StartsWith("{num}")) places = 6;
            }
            DecimalPlaces = Math.Min(places, 10);
        }
    }

    public class UltraNumericEditor : UltraNumericEditorBase { }

    public class UltraCurrencyEditor : UltraNumericEditorBase
    {
        public UltraCurrencyEditor() { NumericType = NumericType.Decimal; }
    }
}
