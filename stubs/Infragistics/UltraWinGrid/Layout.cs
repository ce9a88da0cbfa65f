// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// the grid's layout settings; colours and fitting are passed on to the DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private Appearance appearance;
        private AutoFitStyle autoFitStyle;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            Override = new UltraGridOverride(grid);
        }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set => appearance = grid == null ? value : Appearance.Attach(grid, appearance, value);
        }

        public AutoFitStyle AutoFitStyle
        {
            get => autoFitStyle;
            set
            {
                autoFitStyle = value;
                if (grid != null) grid.AutoSizeColumnsMode = value == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            }
        }

        public BandsCollection Bands => new BandsCollection(grid);
        public UltraGridOverride Override { get; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        /// <summary>
        /// BorderStyle, CaptionVisible, the scroll-region limits, ScrollBounds and ScrollStyle are
        /// only stored here; nothing reads them, so they don't change the grid as the library's
        /// settings would.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    /// <summary>Grid-wide cell and row settings; selection, editing and colours go to the DataGridView.</summary>
    public class UltraGridOverride
    {
        private readonly UltraGrid grid;
        private SelectType selectTypeRow;
        private DefaultableBoolean allowUpdate, allowDelete, rowSelectors;
        private CellClickAction cellClickAction;

        internal UltraGridOverride(UltraGrid grid) { this.grid = grid; }

        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance SelectedCellAppearance { get; set; } = new Appearance();
        public Appearance SelectedRowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        /// <summary>
        /// The cell, row and add-row border styles, CellPadding, HeaderStyle, the edit template
        /// type and the cell and column select types are only stored and never reach the
        /// DataGridView, unlike the library, where they change how the grid draws and selects.
        /// </summary>
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleTemplateAddRow { get; set; }
        public int CellPadding { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public RowEditTemplateUIType RowEditTemplateUIType { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }

        /// <summary>No setting the callers use (Default, No, Yes) shows a template add-row.</summary>
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get => allowDelete; set { allowDelete = value; if (grid != null) grid.AllowUserToDeleteRows = value != DefaultableBoolean.False; } }
        public DefaultableBoolean AllowUpdate { get => allowUpdate; set { allowUpdate = value; if (grid != null) grid.ReadOnly = value == DefaultableBoolean.False; } }
        public DefaultableBoolean RowSelectors { get => rowSelectors; set { rowSelectors = value; if (grid != null) grid.RowHeadersVisible = value != DefaultableBoolean.False; } }

        public SelectType SelectTypeRow
        {
            get => selectTypeRow;
            set { selectTypeRow = value; if (grid != null) grid.MultiSelect = value == SelectType.Extended; }
        }

        public CellClickAction CellClickAction
        {
            get => cellClickAction;
            // Only RowSelect reaches the DataGridView, as full-row selection; other values are
            // kept but change nothing, and setting one after RowSelect leaves full-row selection
            // on, whereas the library's grid acts on every value.
            set { cellClickAction = value; if (grid != null && value == CellClickAction.RowSelect) grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect; }
        }
    }

    public class BandsCollection
    {
        private readonly UltraGrid grid;
        internal BandsCollection(UltraGrid grid) { this.grid = grid; }

        /// <summary>The grid shows one band: the rows of its DataSource.</summary>
        public UltraGridBand this[int index] => index == 0 ? new UltraGridBand(grid) : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class UltraGridBand
    {
        private readonly UltraGrid grid;
        internal UltraGridBand(UltraGrid grid) { this.grid = grid; }
        public ColumnsCollection Columns => new ColumnsCollection(grid);
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGrid grid;
        internal ColumnsCollection(UltraGrid grid) { this.grid = grid; }

        public int Count => grid.Columns.Count;
        public UltraGridColumn this[int index] => grid.Wrap(grid.Columns[index]);

        public IEnumerator<UltraGridColumn> GetEnumerator() => grid.Columns.Cast<DataGridViewColumn>().ToList().Select(grid.Wrap).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
