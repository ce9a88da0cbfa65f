// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// a grid column over a DataGridViewColumn: key, visibility, width, editing and formatting.
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridColumn
    {
        private readonly UltraGrid grid;
        private Activation cellActivation;
        private ValueList valueList;
        private Appearance cellAppearance;

        internal UltraGridColumn(UltraGrid grid, DataGridViewColumn column)
        {
            this.grid = grid;
            Column = column;
            Header = new ColumnHeader(this);
        }

        internal DataGridViewColumn Column { get; private set; }

        internal static string KeyOf(DataGridViewColumn column) => string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;

        public string Key => KeyOf(Column);
        public int Index => Column.Index;
        public Type DataType => Column.ValueType;
        public ColumnHeader Header { get; }
        public UltraGridLayout Layout => grid.DisplayLayout;
        public bool Hidden { get => !Column.Visible; set => Column.Visible = !value; }
        public int Width { get => Column.Width; set => Column.Width = value; }
        public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        /// <summary>
        /// CellDisplayStyle, this column's CellClickAction and the mask settings are only stored;
        /// cells are edited as plain text with no input mask or prompt characters, unlike the
        /// library's masked editing.
        /// </summary>
        public CellClickAction CellClickAction { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public string MaskInput { get; set; }
        public char PromptChar { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public string Format { get => Column.DefaultCellStyle.Format; set => Column.DefaultCellStyle.Format = value; }

        /// <summary>AllowEdit makes the column editable; the other values make it read-only.</summary>
        public Activation CellActivation
        {
            get => cellActivation;
            set { cellActivation = value; Column.ReadOnly = value != Activation.AllowEdit; }
        }

        public Appearance CellAppearance
        {
            get
            {
                if (cellAppearance == null)
                {
                    cellAppearance = new Appearance();
                    cellAppearance.PropertyChanged += (s, e) =>
                    {
                        var style = Column.DefaultCellStyle;
                        if (!cellAppearance.BackColor.IsEmpty) style.BackColor = cellAppearance.BackColor;
                        if (!cellAppearance.ForeColor.IsEmpty) style.ForeColor = cellAppearance.ForeColor;
                        if (cellAppearance.TextAlign is System.Drawing.ContentAlignment a) style.Alignment = (DataGridViewContentAlignment)a;
                    };
                }
                return cellAppearance;
            }
        }

        /// <summary>The cell values are shown as the list's display texts; a check box column becomes a text column for that.</summary>
        public ValueList ValueList
        {
            get => valueList;
            set
            {
                // The cell shows the list item's display text, but editing stays plain text with
                // no drop-down of the items, unlike the library, which edits such a column through
                // a drop-down list.
                valueList = value;
                if (value == null || !(Column is DataGridViewCheckBoxColumn old)) return;
                var text = new DataGridViewTextBoxColumn
                {
                    Name = old.Name, DataPropertyName = old.DataPropertyName, HeaderText = old.HeaderText, ValueType = old.ValueType,
                    Visible = old.Visible, Width = old.Width, ReadOnly = old.ReadOnly
                };
                int index = old.Index, displayIndex = old.DisplayIndex;
                grid.Columns.RemoveAt(index);
                grid.Columns.Insert(index, text);
                text.DisplayIndex = displayIndex;
                Column = text;
                grid.Rewrap(text, this);
            }
        }
    }

    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }

        public Appearance Appearance { get; set; } = new Appearance();
        public int VisiblePosition
        {
            get => column.Column.DisplayIndex;
            set { if (column.Column.DataGridView != null) column.Column.DisplayIndex = Math.Min(value, column.Column.DataGridView.Columns.Count - 1); }
        }
    }
}
