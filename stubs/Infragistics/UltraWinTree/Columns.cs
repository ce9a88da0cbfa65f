// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// the column sets of a tree: which cells a node shows, their widths and whether they can be edited.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>A collection that finds its items by index or by key.</summary>
    public class KeyedItems<T> : Collection<T> where T : class
    {
        private readonly Func<T, string> key;
        internal Action<T> Added;

        internal KeyedItems(Func<T, string> key) { this.key = key; }

        public T this[string itemKey] => this.FirstOrDefault(i => key(i) == itemKey);

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Added?.Invoke(item); }
    }

    public class UltraTreeColumnSet
    {
        public UltraTreeColumnSet() { Columns = new ColumnsCollection(this); }

        public string Key { get; set; }
        public ColumnsCollection Columns { get; }
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public AllowCellEdit AllowCellEdit { get; set; }
        public LayoutSizing AllowCellSizing { get; set; }
        public LayoutSizing AllowLabelSizing { get; set; }
        public GridBagLayoutAllowSpanSizing AllowLabelSpanSizing { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleColumnHeader { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public Size ColumnHeaderImageSize { get; set; }
        /// <summary>
        /// Header, label and sorting settings are only stored: no column headers are drawn and
        /// nodes are never sorted, unlike the Infragistics tree, which shows column headers and
        /// sorts on header clicks when this is allowed.
        /// </summary>
        public HeaderStyle HeaderStyle { get; set; }
        public NodeLayoutLabelPosition LabelPosition { get; set; }
        public DefaultableBoolean ShowSortIndicators { get; set; }

        /// <summary>The tree whose ColumnSettings holds this set.</summary>
        internal UltraTree Tree { get; set; }
    }

    public class ColumnsCollection : KeyedItems<UltraTreeNodeColumn>
    {
        internal ColumnsCollection(UltraTreeColumnSet owner) : base(c => c.Key) { Added = c => c.ColumnSet = owner; }
    }

    public class UltraTreeNodeColumn
    {
        public string Key { get; set; }
        public NodeLayoutInfo LayoutInfo { get; } = new NodeLayoutInfo();
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public AllowCellEdit AllowCellEdit { get; set; }
        public DefaultableBoolean AllowSorting { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public DefaultableBoolean CanShowExpansionIndicator { get; set; }
        public int MaxLength { get; set; }

        public UltraTreeColumnSet ColumnSet { get; internal set; }

        /// <summary>Width the column is drawn with: the preferred cell width, else the widest cell text.</summary>
        internal int Width => LayoutInfo.PreferredCellSize.Width > 0 ? LayoutInfo.PreferredCellSize.Width : MeasureWidest(visibleOnly: false);

        /// <summary>Sizes the column to the widest cell text of the nodes that use its column set.</summary>
        public void PerformAutoResize(ColumnAutoSizeMode mode)
        {
            var width = MeasureWidest(mode == ColumnAutoSizeMode.VisibleNodes);
            if (width > 0) LayoutInfo.PreferredCellSize = new Size(width, LayoutInfo.PreferredCellSize.Height);
        }

        private int MeasureWidest(bool visibleOnly)
        {
            var tree = ColumnSet?.Tree;
            if (tree == null) return 100;
            int widest = 0;
            foreach (var node in tree.AllNodes())
            {
                if (visibleOnly && !node.IsVisible) continue;
                if (node.ResolvedColumnSet != ColumnSet) continue;
                var text = node.Cells[Key]?.Text ?? string.Empty;
                widest = Math.Max(widest, System.Windows.Forms.TextRenderer.MeasureText(text, tree.Font).Width + 6);
            }
            return Math.Max(widest, 20);
        }
    }

    public class NodeLayoutInfo
    {
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public LayoutSizing AllowCellSizing { get; set; }
        public LayoutSizing AllowLabelSizing { get; set; }
        public NodeLayoutLabelPosition LabelPosition { get; set; }
        public int LabelSpan { get; set; }
    }

    public class ColumnSettings
    {
        private readonly UltraTree tree;

        internal ColumnSettings(UltraTree tree)
        {
            this.tree = tree;
            ColumnSets = new ColumnSetsCollection { Added = s => s.Tree = tree };
        }

        public ColumnSetsCollection ColumnSets { get; }

        private UltraTreeColumnSet rootColumnSet;
        public UltraTreeColumnSet RootColumnSet
        {
            get => rootColumnSet ?? (RootColumnSet = new UltraTreeColumnSet());
            set { rootColumnSet = value; if (value != null) value.Tree = tree; }
        }

        public GridBagLayoutAllowMoving AllowColMoving { get; set; }
        public LayoutSizing AllowLabelSizing { get; set; }
        public DefaultableBoolean AllowSorting { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleColumnHeader { get; set; }
        public Appearance ColumnHeaderAppearance { get; set; } = new Appearance();
        public HeaderStyle HeaderStyle { get; set; }
        public NodeLayoutLabelPosition LabelPosition { get; set; }
        public ShowBandNodes ShowBandNodes { get; set; }
        public DefaultableBoolean ShowSortIndicators { get; set; }
    }

    public class ColumnSetsCollection : KeyedItems<UltraTreeColumnSet>
    {
        internal ColumnSetsCollection() : base(s => s.Key) { }

    }

    /// <summary>Settings of the whole tree (tree.Override) or of one node (node.Override).</summary>
    public class Override
    {
        private int itemHeight;
        private NodeStyle nodeStyle;
        private Appearance nodeAppearance = new Appearance();

        internal event EventHandler Changed;

        public UltraTreeColumnSet ColumnSet { get; set; }
        public Appearance NodeAppearance { get => nodeAppearance; set { nodeAppearance = value ?? new Appearance(); Changed?.Invoke(this, EventArgs.Empty); } }
        public Appearance ActiveNodeAppearance { get; set; } = new Appearance();
        public Appearance SelectedNodeAppearance { get; set; } = new Appearance();
        public int ItemHeight { get => itemHeight; set { itemHeight = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public NodeStyle NodeStyle { get => nodeStyle; set { nodeStyle = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public SelectType SelectionType { get; set; }
        public UIElementBorderStyle BorderStyleNode { get; set; }
        public CellClickAction CellClickAction { get; set; }
        /// <summary>
        /// LabelEdit is only stored, so a node's text cannot be edited in place here; only cells
        /// can, through AllowCellEdit, unlike the Infragistics tree, which lets the user edit node
        /// text when this is true.
        /// </summary>
        public DefaultableBoolean LabelEdit { get; set; }
        /// <summary>
        /// NodeSpacingBefore and NodeSpacingAfter are only stored, so nodes get no extra space,
        /// unlike the Infragistics tree, which adds that many pixels around each node.
        /// </summary>
        public int NodeSpacingAfter { get; set; }
        public int NodeSpacingBefore { get; set; }
        public DefaultableBoolean ReserveCheckBoxSpace { get; set; }
        public DefaultableBoolean ReserveImageSpace { get; set; }
    }
}
