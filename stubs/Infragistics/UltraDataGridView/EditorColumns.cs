// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// numeric and date columns for Windows Forms' DataGridView; MaskInput sets the decimals shown.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraDataGridView
{
    public class UltraNumericEditorColumn : DataGridViewTextBoxColumn
    {
        private string maskInput;

        public UltraNumericEditorColumn() { ValueType = typeof(double); CellTemplate = new NumericEditorCell(); }
        public UltraNumericEditorColumn(IContainer container) : this() { container?.Add(this); }

        /// <summary>"nnn.nn" shows two decimals; null or no point shows the value as it is.</summary>
        public string MaskInput
        {
            get => maskInput;
            set
            {
                maskInput = value;
                var point = value?.LastIndexOf('.') ?? -1;
                DefaultCellStyle.Format = point < 0 ? string.Empty : "F" + value.Substring(point + 1).Count(c => c == 'n');
            }
        }

        public object DefaultNewRowValue { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public char PadChar { get; set; }
        public char PromptChar { get; set; }
        public SpinButtonDisplayStyle SpinButtonAlignment { get; set; }
    }

    /// <summary>A cell of the grid's new row holds its column's DefaultNewRowValue.</summary>
    internal class NumericEditorCell : DataGridViewTextBoxCell
    {
        public override object DefaultNewRowValue => (OwningColumn as UltraNumericEditorColumn)?.DefaultNewRowValue;
    }

    public class UltraDateTimeEditorColumn : DataGridViewTextBoxColumn
    {
        public UltraDateTimeEditorColumn()
        {
            ValueType = typeof(DateTime);
            DefaultCellStyle.Format = "d";
            Editor = new DateTimeEditor(this);
        }

        public UltraDateTimeEditorColumn(IContainer container) : this() { container?.Add(this); }

        /// <summary>Raised when the user leaves an edited date of this column.</summary>
        public event EventHandler AfterCloseUp;

        public DateTimeEditor Editor { get; }
        public object DefaultNewRowValue { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DropDownListAlignment DropDownCalendarAlignment { get; set; }
        public string MaskInput { get; set; }
        public SpinButtonDisplayStyle SpinButtonAlignment { get; set; }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView != null)
                DataGridView.CellEndEdit += (s, e) => { if (e.ColumnIndex == Index) AfterCloseUp?.Invoke(this, EventArgs.Empty); };
        }
    }

    /// <summary>The value being edited in a date column: the current cell's value.</summary>
    public class DateTimeEditor
    {
        private readonly UltraDateTimeEditorColumn column;
        internal DateTimeEditor(UltraDateTimeEditorColumn column) { this.column = column; }

        public object Value
        {
            get
            {
                var cell = column.DataGridView?.CurrentCell;
                var value = cell != null && cell.ColumnIndex == column.Index ? (cell.IsInEditMode ? cell.EditedFormattedValue : cell.Value) : null;
                return value is string s && DateTime.TryParse(s, out var d) ? d : value;
            }
        }
    }
}
