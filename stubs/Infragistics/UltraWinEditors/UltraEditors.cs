// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// text, date, check and option editors on the matching Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public UltraTextEditor() { TextChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty); }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Only kept; no ink button is shown.
        /// </summary>
        public ShowInkButton ShowInkButton { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        private string maskInput;

        public UltraDateTimeEditor() { Format = DateTimePickerFormat.Short; }

        public DateTime DateTime { get => base.Value; set => base.Value = value; }

        /// <summary>The date; null or DBNull leave it as it is.</summary>
        [Bindable(true)]
        public new object Value
        {
            get => base.Value;
            // Infragistics' editor takes null as an empty date; here the previous date stays
            // shown.
            set { if (value != null && !(value is DBNull)) base.Value = Convert.ToDateTime(value); }
        }

        /// <summary>A mask of date parts ("dd.mm.yyyy"); shown as a custom format.</summary>
        public string MaskInput
        {
            get => maskInput;
            set
            {
                maskInput = value;
                if (string.IsNullOrEmpty(value) || value.StartsWith("{")) { Format = DateTimePickerFormat.Short; return; }
                // This sets only the display format, with no input mask: "dd.mm.yyyy hh:mm"
                // becomes "dd.MM.yyyy HH:MM" and then "dd.MM.yyyy HH:mm".
                CustomFormat = value.Replace("mm", "MM").Replace("hh", "HH").Replace(":MM", ":mm");
                Format = DateTimePickerFormat.Custom;
            }
        }

        /// <summary>
        /// These two, like GlyphInfo and BorderStyle of UltraOptionSet, are only kept and have no
        /// effect.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A set of radio buttons, one per item.</summary>
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        private int checkedIndex = -1;
        private int itemSpacingVertical;
        private bool rebuilding;

        public UltraOptionSet()
        {
            Items.Changed = Rebuild;
        }

        public event EventHandler ValueChanged;

        public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();

        public int CheckedIndex
        {
            get => checkedIndex;
            set
            {
                if (value < -1 || value >= Items.Count) value = -1;
                if (value == checkedIndex) return;
                checkedIndex = value;
                ShowChecked();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int ItemSpacingVertical { get => itemSpacingVertical; set { itemSpacingVertical = value; Rebuild(); } }
        public GlyphInfoBase GlyphInfo { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }

        private void Rebuild()
        {
            rebuilding = true;
            SuspendLayout();
            Controls.Clear();
            int y = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                int index = i;
                var button = new RadioButton { Text = Items[i].DisplayText, AutoSize = true, Location = new Point(0, y), Checked = i == checkedIndex };
                button.CheckedChanged += (s, e) => { if (!rebuilding && ((RadioButton)s).Checked) CheckedIndex = index; };
                Controls.Add(button);
                y += button.PreferredSize.Height + itemSpacingVertical;
            }
            ResumeLayout();
            rebuilding = false;
        }

        private void ShowChecked()
        {
            rebuilding = true;
            for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == checkedIndex;
            rebuilding = false;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
