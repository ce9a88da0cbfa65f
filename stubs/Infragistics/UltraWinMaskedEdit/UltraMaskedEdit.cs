// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// a masked text editor on Windows Forms' TextBox. The callers edit times ("hh:mm", EditAs Time, spun in
// SpinIncrement steps with the arrow keys); Value is DBNull when empty, a DateTime for times, else the text.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw = 0, IncludeLiterals = 1 }
    public enum EditAsType { Time = 8 }

    public class MaskValidationErrorEventArgs : EventArgs
    {
        /// <summary>Set by the handler to return to the last valid value.</summary>
        public bool Revert { get; set; }
    }

    public class MaskChangedEventArgs : EventArgs { }

    public class UltraMaskedEdit : TextBox, ISupportInitialize
    {
        public delegate void MaskValidationErrorEventHandler(object sender, MaskValidationErrorEventArgs e);
        public delegate void MaskChangedEventHandler(object sender, MaskChangedEventArgs e);

        private string lastValid = string.Empty;
        private bool settingText;

        public UltraMaskedEdit()
        {
            TextChanged += (s, e) =>
            {
                if (settingText || !IsValid(Text)) return;
                lastValid = Text;
                ValueChanged?.Invoke(this, EventArgs.Empty);
                MaskChanged?.Invoke(this, new MaskChangedEventArgs());
            };
        }

        public event EventHandler ValueChanged;
        public event MaskValidationErrorEventHandler MaskValidationError;
        public event MaskChangedEventHandler MaskChanged;

        /// <summary>
        /// The mask is only stored and never applied, so typing is not restricted by it and only
        /// EditAs Time text is checked, when the editor is left; the Infragistics control enforces
        /// InputMask as the user types.
        /// </summary>
        public string InputMask { get; set; }
        public EditAsType EditAs { get; set; }
        public char PromptChar { get; set; }
        public DateTimeIncrement SpinIncrement { get; set; }
        /// <summary>
        /// SpinButtonDisplayStyle and SpinButtonStyle are only stored, so no spin buttons are drawn
        /// and only the Up and Down keys spin, unlike the Infragistics control, which shows spin
        /// buttons when the display style asks for them.
        /// </summary>
        public SpinButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public UIElementButtonStyle SpinButtonStyle { get; set; }

        [Bindable(true)]
        public object Value
        {
            get
            {
                var text = Text.Trim();
                if (text.Length == 0 || text == ":") return DBNull.Value;
                if (EditAs == EditAsType.Time) return TryTime(text, out var time) ? (object)DateTime.Today.Add(time) : DBNull.Value;
                return text;
            }
            set
            {
                string text;
                if (value == null || value is DBNull) text = string.Empty;
                else if (EditAs == EditAsType.Time && (value is DateTime || TryTime(value.ToString(), out _)))
                {
                    var time = value is DateTime d ? d.TimeOfDay : ParseTime(value.ToString());
                    text = string.Format("{0:00}:{1:00}", time.Hours, time.Minutes);
                }
                else text = value.ToString();
                if (text == Text) return;
                Text = text;
            }
        }

        /// <summary>Leaving the editor with text that does not fit raises MaskValidationError; Revert restores the last valid text.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (!IsValid(Text))
            {
                var args = new MaskValidationErrorEventArgs();
                MaskValidationError?.Invoke(this, args);
                if (args.Revert) { settingText = true; Text = lastValid; settingText = false; }
            }
            base.OnValidating(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (EditAs == EditAsType.Time && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && TryTime(Text, out var time))
            {
                var step = TimeSpan.FromMinutes(Math.Max(1, SpinIncrement?.Minutes ?? 1));
                time = e.KeyCode == Keys.Up ? time + step : time - step;
                var day = TimeSpan.FromDays(1);
                Value = DateTime.Today.Add(TimeSpan.FromTicks(((time.Ticks % day.Ticks) + day.Ticks) % day.Ticks));
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        private bool IsValid(string text) => EditAs != EditAsType.Time || text.Trim().Length == 0 || TryTime(text, out _);

        private static TimeSpan ParseTime(string text) { TryTime(text, out var t); return t; }

        private static bool TryTime(string text, out TimeSpan time)
        {
            time = TimeSpan.Zero;
            var parts = text.Trim().Split(':');
            if (parts.Length != 2) return false;
            if (!int.TryParse(parts[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var h)) return false;
            var minutes = parts[1].Trim();
            int m = 0;
            if (minutes.Length > 0 && !int.TryParse(minutes, NumberStyles.Integer, CultureInfo.InvariantCulture, out m)) return false;
            if (h < 0 || h > 23 || m < 0 || m > 59) return false;
            time = new TimeSpan(h, m, 0);
            return true;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
