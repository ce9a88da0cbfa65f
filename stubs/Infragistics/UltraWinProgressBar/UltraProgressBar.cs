// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// a progress bar on Windows Forms' ProgressBar; values outside Minimum..Maximum are kept at the limit.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar, ISupportInitialize
    {
        private Appearance appearance, fillAppearance;

        public new int Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set => appearance = Appearance.Attach(this, appearance, value);
        }

        /// <summary>The colour of the filled part, shown as the bar's fore colour.</summary>
        public Appearance FillAppearance
        {
            get => fillAppearance ?? (FillAppearance = new Appearance());
            set
            {
                fillAppearance = value;
                if (value == null) return;
                value.PropertyChanged += (s, e) => { if (!value.BackColor.IsEmpty) ForeColor = value.BackColor; };
                if (!value.BackColor.IsEmpty) ForeColor = value.BackColor;
            }
        }

        public new UIElementBorderStyle BorderStyle { get; set; }
        public bool TextVisible { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
