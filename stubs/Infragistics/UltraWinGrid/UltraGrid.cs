// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// a grid on Windows Forms' DataGridView that binds its DataSource and shows its columns, rows and
// cells through DisplayLayout.Bands[0].Columns, Rows and Cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class ClickCellEventArgs : CellEventArgs { public ClickCellEventArgs(UltraGridCell cell) : base(cell) { } }
    public class DoubleClickCellEventArgs : CellEventArgs { public DoubleClickCellEventArgs(UltraGridCell cell) : base(cell) { } }
    public class AfterSelectChangeEventArgs : EventArgs { }

    public class BeforeColumnChooserDisplayedEventArgs : CancelEventArgs
    {
        public BeforeColumnChooserDisplayedEventArgs(ColumnChooserDialog dialog) { Dialog = dialog; }
        public ColumnChooserDialog Dialog { get; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void BeforeColumnChooserDisplayedEventHandler(object sender, BeforeColumnChooserDisplayedEventArgs e);

    public class UltraGrid : DataGridView
    {
        private readonly ConditionalWeakTable<DataGridViewColumn, UltraGridColumn> columns = new ConditionalWeakTable<DataGridViewColumn, UltraGridColumn>();
        private readonly ConditionalWeakTable<DataGridViewRow, UltraGridRow> rows = new ConditionalWeakTable<DataGridViewRow, UltraGridRow>();
        private bool binding;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Selected = new SelectedRows(this);
            AllowUserToAddRows = false;
            AutoGenerateColumns = true;
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event ClickCellEventHandler ClickCell;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event CellEventHandler AfterCellUpdate;
        public event BeforeColumnChooserDisplayedEventHandler BeforeColumnChooserDisplayed;

        public UltraGridLayout DisplayLayout { get; }

        /// <summary>The row the grid makes current when it binds its rows (here and on creating its window) is activated, not selected: it raises no AfterSelectChange.</summary>
        public new object DataSource { get => base.DataSource; set { binding = true; base.DataSource = value; binding = false; } }
        public new RowsCollection Rows => new RowsCollection(this);
        public SelectedRows Selected { get; }
        public TextRenderingMode TextRenderingMode { get; set; }

        /// <summary>The current row; null leaves no row current.</summary>
        public UltraGridRow ActiveRow
        {
            get => CurrentRow == null ? null : Wrap(CurrentRow);
            set
            {
                if (value == null) { CurrentCell = null; return; }
                // If the row has no visible cell, nothing changes and the previous row stays
                // current, whereas the library's grid makes the given row active anyway.
                var cell = value.Row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) CurrentCell = cell;
            }
        }

        /// <summary>
        /// BeginUpdate only suspends layout, so the DataGridView can still repaint before
        /// EndUpdate, unlike the library's BeginUpdate, which stops painting until EndUpdate.
        /// </summary>
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() { ResumeLayout(); Invalidate(); }

        /// <summary>Shows a dialog listing the columns that may be chosen; a ticked column is shown, an unticked one hidden.</summary>
        public void ShowColumnChooser(string caption)
        {
            using (var dialog = new ColumnChooserDialog { Text = caption })
            {
                var chooser = dialog.ColumnChooserControl;
                var choosable = DisplayLayout.Bands[0].Columns.Where(c => c.ExcludeFromColumnChooser != ExcludeFromColumnChooser.True).ToList();
                foreach (var column in choosable) chooser.Items.Add(column, !column.Hidden);
                chooser.ItemCheck += (s, e) => choosable[e.Index].Hidden = e.NewValue != CheckState.Checked;
                var args = new BeforeColumnChooserDisplayedEventArgs(dialog);
                BeforeColumnChooserDisplayed?.Invoke(this, args);
                if (!args.Cancel) dialog.ShowDialog(FindForm());
            }
        }

        internal UltraGridColumn Wrap(DataGridViewColumn column) => columns.GetValue(column, c => new UltraGridColumn(this, c));
        internal UltraGridRow Wrap(DataGridViewRow row) => rows.GetValue(row, r => new UltraGridRow(this, r));
        internal void Rewrap(DataGridViewColumn column, UltraGridColumn wrapper) { columns.Remove(column); columns.Add(column, wrapper); }

        private UltraGridCell CellAt(int row, int column) =>
            row >= 0 && column >= 0 && row < base.Rows.Count ? Wrap(base.Rows[row]).Cells[column] : null;

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            if (e.ListChangedType == ListChangedType.Reset)
                InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
        }

        /// <summary>A header click sorts the rows only with HeaderClickAction.SortMulti; Default stands for Select, which sorts nothing.</summary>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            if (DisplayLayout.Override.HeaderClickAction != HeaderClickAction.SortMulti) e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        protected override void OnHandleCreated(EventArgs e) { binding = true; base.OnHandleCreated(e); binding = false; }

        /// <summary>Sorting re-orders the rows: the current row stays on its data row, which is not selected anew (no AfterSelectChange).</summary>
        public override void Sort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction)
        {
            var current = CurrentRow?.DataBoundItem;
            binding = true;
            base.Sort(dataGridViewColumn, direction);
            var row = base.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => current != null && Equals(r.DataBoundItem, current));
            if (row != null) ActiveRow = Wrap(row);
            binding = false;
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!binding) AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs());
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null) ClickCell?.Invoke(this, new ClickCellEventArgs(cell));
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null) DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(cell));
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null) AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
        }

        /// <summary>A column with a ValueList shows the item's display text for the cell value.</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.ColumnIndex < 0) return;
            var list = Wrap(Columns[e.ColumnIndex]).ValueList;
            var item = list?.ValueListItems.FirstOrDefault(i => Equals(i.DataValue, e.Value));
            if (item != null) { e.Value = item.DisplayText; e.FormattingApplied = true; }
        }

        /// <summary>Typed numbers outside the column's MinValue..MaxValue are refused.</summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (e.ColumnIndex < 0 || !IsCurrentCellInEditMode) return;
            var column = Wrap(Columns[e.ColumnIndex]);
            if (column.MinValue == null && column.MaxValue == null) return;
            if (!double.TryParse(Convert.ToString(e.FormattedValue), NumberStyles.Any, CultureInfo.CurrentCulture, out var typed)) return;
            if (column.MinValue != null && typed < Convert.ToDouble(column.MinValue)) e.Cancel = true;
            if (column.MaxValue != null && typed > Convert.ToDouble(column.MaxValue)) e.Cancel = true;
        }
    }

    public class ColumnChooserDialog : Form
    {
        public ColumnChooserDialog()
        {
            ColumnChooserControl = new UltraGridColumnChooser { Dock = DockStyle.Fill, CheckOnClick = true };
            Controls.Add(ColumnChooserControl);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
        }

        public UltraGridColumnChooser ColumnChooserControl { get; }
    }

    public class UltraGridColumnChooser : CheckedListBox
    {
        public UltraGridColumnChooser() { DisplayLayout = new ChooserLayout(this); }
        public ChooserLayout DisplayLayout { get; }
        /// <summary>
        /// Style is only stored: ShowColumnChooser lists every column not marked
        /// ExcludeFromColumnChooser.True whatever Style says, whereas the library's
        /// HiddenColumnsOnly lists only hidden columns.
        /// </summary>
        public ColumnChooserStyle Style { get; set; }
    }

    public class ChooserLayout
    {
        private readonly Control owner;
        private Appearance appearance;
        internal ChooserLayout(Control owner) { this.owner = owner; }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set => appearance = Appearance.Attach(owner, appearance, value);
        }
    }

    public class SelectedRows
    {
        private readonly UltraGrid grid;
        internal SelectedRows(UltraGrid grid) { this.grid = grid; }
        public SelectedRowsCollection Rows => new SelectedRowsCollection(grid);
    }

    public class SelectedRowsCollection
    {
        private readonly UltraGrid grid;
        internal SelectedRowsCollection(UltraGrid grid) { this.grid = grid; }

        /// <summary>
        /// ClearSelection deselects every selected cell as well as every row, while the library's
        /// Selected.Rows.Clear clears only the row selection.
        /// </summary>
        public void Clear() => grid.ClearSelection();
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }

        public UltraGridRow this[int index] => grid.Wrap(((DataGridView)grid).Rows[index]);
        public IEnumerator<UltraGridRow> GetEnumerator() => ((DataGridView)grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList().Select(grid.Wrap).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        private Appearance appearance;

        internal UltraGridRow(UltraGrid grid, DataGridViewRow row) { this.grid = grid; Row = row; }

        internal DataGridViewRow Row { get; }
        public int Index => Row.Index;
        public object ListObject => Row.DataBoundItem;
        public CellsCollection Cells => new CellsCollection(grid, this);
        public bool Selected { get => Row.Selected; set => Row.Selected = value; }

        /// <summary>The row's colours, shown through the row's cell style.</summary>
        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.PropertyChanged += (s, e) =>
                    {
                        // Only non-empty colours are copied, so setting a colour back to empty
                        // leaves the earlier colour on the row, whereas the library's grid goes
                        // back to the default colour.
                        if (!appearance.ForeColor.IsEmpty) Row.DefaultCellStyle.ForeColor = appearance.ForeColor;
                        if (!appearance.BackColor.IsEmpty) Row.DefaultCellStyle.BackColor = appearance.BackColor;
                    };
                }
                return appearance;
            }
        }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGrid grid;
        private readonly UltraGridRow row;
        internal CellsCollection(UltraGrid grid, UltraGridRow row) { this.grid = grid; this.row = row; }

        public int Count => row.Row.Cells.Count;
        public UltraGridCell this[int index] => new UltraGridCell(grid, row, row.Row.Cells[index]);
        public IEnumerator<UltraGridCell> GetEnumerator() => Enumerable.Range(0, Count).Select(i => this[i]).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridCell
    {
        private readonly UltraGrid grid;
        private readonly DataGridViewCell cell;

        internal UltraGridCell(UltraGrid grid, UltraGridRow row, DataGridViewCell cell) { this.grid = grid; Row = row; this.cell = cell; }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column => grid.Wrap(grid.Columns[cell.ColumnIndex]);
        public object Value { get => cell.Value; set => cell.Value = value; }
        public string Text => Convert.ToString(cell.FormattedValue);
        public string ToolTipText { get => cell.ToolTipText; set => cell.ToolTipText = value; }
    }
}
