// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// a tree on Windows Forms' TreeView whose nodes show the cells of their column set side by side,
// with selection (SelectedNodes, AfterSelect/BeforeSelect), check boxes and in-place cell editing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; }
    }

    public class BeforeSelectEventArgs : CancelEventArgs
    {
        public BeforeSelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; }
    }

    public class NodeEventArgs : EventArgs
    {
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(UltraTreeNodeCell cell, object currentValue) { Cell = cell; CurrentValue = currentValue; }
        public UltraTreeNodeCell Cell { get; }
        public object CurrentValue { get; }
    }

    public class BeforeCellExitEditModeEventArgs : CancelEventArgs
    {
        public BeforeCellExitEditModeEventArgs(UltraTreeNodeCell cell) { Cell = cell; }
        public UltraTreeNodeCell Cell { get; }
        /// <summary>False keeps the cell's old value.</summary>
        public bool ApplyChanges { get; set; } = true;
    }

    public class AfterCellExitEditModeEventArgs : EventArgs
    {
        public AfterCellExitEditModeEventArgs(UltraTreeNodeCell cell) { Cell = cell; }
        public UltraTreeNodeCell Cell { get; }
        public UltraTreeNode Node => Cell.Node;
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void BeforeCellExitEditModeEventHandler(object sender, BeforeCellExitEditModeEventArgs e);
    public delegate void AfterCellExitEditModeEventHandler(object sender, AfterCellExitEditModeEventArgs e);

    public class SelectedNodesCollection : IEnumerable<UltraTreeNode>
    {
        internal readonly List<UltraTreeNode> List = new List<UltraTreeNode>();
        private readonly UltraTree tree;

        internal SelectedNodesCollection(UltraTree tree, IEnumerable<UltraTreeNode> nodes = null)
        {
            this.tree = tree;
            if (nodes != null) List.AddRange(nodes);
        }

        public int Count => List.Count;
        public UltraTreeNode this[int index] => List[index];
        internal bool Contains(UltraTreeNode node) => List.Contains(node);
        public void Clear() => tree?.ClearSelection();
        public IEnumerator<UltraTreeNode> GetEnumerator() => List.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        private Override treeOverride;
        private Appearance appearance;
        private Scrollbar scrollable;
        private HideExpansionIndicators hideExpansionIndicators;
        private UIElementBorderStyle borderStyle;
        private TextBox editor;
        private UltraTreeNodeCell editedCell;
        internal bool settingSelection;

        public UltraTree()
        {
            Nodes = new UltraTreeNodesCollection(base.Nodes);
            SelectedNodes = new SelectedNodesCollection(this);
            ColumnSettings = new ColumnSettings(this);
            Override = new Override();
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event BeforeNodeSelectEventHandler BeforeSelect;
        public event CellValueChangedEventHandler CellValueChanged;
        public event BeforeCellExitEditModeEventHandler BeforeCellExitEditMode;
        public event AfterCellExitEditModeEventHandler AfterCellExitEditMode;

        public new UltraTreeNodesCollection Nodes { get; }
        public SelectedNodesCollection SelectedNodes { get; }
        public ColumnSettings ColumnSettings { get; }

        public Override Override
        {
            get => treeOverride;
            set
            {
                treeOverride = value ?? new Override();
                treeOverride.Changed += (s, e) => ApplyOverride();
                ApplyOverride();
            }
        }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set => appearance = Appearance.Attach(this, appearance, value);
        }

        /// <summary>
        /// Setting ActiveNode sets the TreeView's SelectedNode, so it also replaces SelectedNodes
        /// and raises BeforeSelect and AfterSelect, unlike the Infragistics tree, which keeps the
        /// active node apart from the selected nodes.
        /// </summary>
        public UltraTreeNode ActiveNode
        {
            get => SelectedNode as UltraTreeNode;
            set => SelectedNode = value;
        }

        public new Scrollbar Scrollable
        {
            get => scrollable;
            set { scrollable = value; base.Scrollable = value != Scrollbar.Hide; }
        }

        public HideExpansionIndicators HideExpansionIndicators
        {
            get => hideExpansionIndicators;
            set
            {
                hideExpansionIndicators = value;
                ShowPlusMinus = !(value == HideExpansionIndicators.Always || value == HideExpansionIndicators.True || value == HideExpansionIndicators.Yes);
            }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public DefaultableBoolean AutoScrollHorizontal { get; set; }
        public bool AllowAutoDragScrolling { get; set; }
        public DefaultableBoolean IncludeCollapsedDescendantsOnRangeSelection { get; set; }
        /// <summary>
        /// ImagePadding and NodeConnectorStyle are only stored: images are drawn 2 pixels apart and
        /// connector lines keep the TreeView's look, unlike the Infragistics tree, which lays out
        /// and draws with these settings.
        /// </summary>
        public int ImagePadding { get; set; }
        public Color ImageTransparentColor { get; set; }
        public Size LeftImagesSize { get; set; }
        public Color NodeConnectorColor { get => LineColor; set => LineColor = value; }
        public NodeConnectorStyle NodeConnectorStyle { get; set; }
        public SelectionBehavior SelectionBehavior { get; set; }
        public ViewStyle ViewStyle { get; set; }

        internal IEnumerable<UltraTreeNode> AllNodes()
        {
            var stack = new Stack<UltraTreeNode>(Nodes.Reverse());
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                yield return node;
                foreach (var child in node.Nodes.Reverse()) stack.Push(child);
            }
        }

        private void ApplyOverride()
        {
            if (treeOverride.ItemHeight > 0) ItemHeight = treeOverride.ItemHeight;
            if (treeOverride.NodeStyle != NodeStyle.Default) CheckBoxes = treeOverride.NodeStyle == NodeStyle.CheckBox;
            foreach (var node in AllNodes()) node.ApplyOverride();
        }

        // ---- selection ----

        private bool MultiSelect => treeOverride.SelectionType == SelectType.Extended;

        internal void SetSelected(UltraTreeNode node, bool selected)
        {
            if (selected)
            {
                if (SelectedNode == node && SelectedNodes.Contains(node)) return;
                SelectedNode = node;
                if (!SelectedNodes.Contains(node)) Select(new[] { node });
            }
            else if (SelectedNodes.Contains(node))
            {
                Select(SelectedNodes.Where(n => n != node).ToList());
                if (SelectedNode == node) { settingSelection = true; SelectedNode = null; settingSelection = false; }
            }
        }

        internal void ClearSelection()
        {
            SelectedNodes.List.Clear();
            settingSelection = true;
            SelectedNode = null;
            settingSelection = false;
            Invalidate();
        }

        /// <summary>Makes <paramref name="nodes"/> the selection, raising BeforeSelect (which may cancel) and AfterSelect.</summary>
        private bool Select(IList<UltraTreeNode> nodes)
        {
            var before = new BeforeSelectEventArgs(new SelectedNodesCollection(null, nodes));
            BeforeSelect?.Invoke(this, before);
            if (before.Cancel) return false;
            SelectedNodes.List.Clear();
            SelectedNodes.List.AddRange(nodes);
            Invalidate();
            AfterSelect?.Invoke(this, new SelectEventArgs(new SelectedNodesCollection(null, nodes)));
            return true;
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (settingSelection || e.Cancel || !(e.Node is UltraTreeNode node)) return;
            // With SelectType Extended only Ctrl adds to the selection; Shift does not select a
            // range here, unlike the Infragistics tree, where Shift-click selects the nodes in
            // between.
            var next = MultiSelect && (ModifierKeys & Keys.Control) != 0 ? SelectedNodes.Concat(new[] { node }).Distinct().ToList() : new List<UltraTreeNode> { node };
            var args = new BeforeSelectEventArgs(new SelectedNodesCollection(null, next));
            BeforeSelect?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (settingSelection || !(e.Node is UltraTreeNode node)) return;
            if (MultiSelect && (ModifierKeys & Keys.Control) != 0) { if (!SelectedNodes.Contains(node)) SelectedNodes.List.Add(node); }
            else { SelectedNodes.List.Clear(); SelectedNodes.List.Add(node); }
            Invalidate();
            AfterSelect?.Invoke(this, new SelectEventArgs(new SelectedNodesCollection(null, SelectedNodes.List)));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e) { base.OnBeforeExpand(e); if (e.Node is UltraTreeNode node && !node.Visible) e.Cancel = true; }
        protected override void OnAfterCollapse(TreeViewEventArgs e) { base.OnAfterCollapse(e); Invalidate(); }
        protected override void OnAfterExpand(TreeViewEventArgs e) { base.OnAfterExpand(e); Invalidate(); }

        // ---- drawing: images and cells side by side ----

        private IEnumerable<(UltraTreeNodeCell cell, int width)> Layout(UltraTreeNode node)
        {
            var set = node.ResolvedColumnSet;
            var cells = set != null ? node.Cells.ToList() : node.Cells.Existing.Where(c => c.Value != null).ToList();
            foreach (var cell in cells)
            {
                int width = cell.Column?.Width ?? TextRenderer.MeasureText(cell.Text, Font).Width + 6;
                yield return (cell, width);
            }
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            var node = e.Node as UltraTreeNode;
            if (node == null || e.Bounds.Width <= 0 && e.Bounds.Height <= 0) { e.DrawDefault = true; return; }
            var g = e.Graphics;
            var font = node.NodeFont ?? Font;
            bool selected = SelectedNodes.Contains(node) || (e.State & TreeNodeStates.Selected) != 0;
            var layout = Layout(node).ToList();
            int x = e.Bounds.X, y = e.Bounds.Y, h = e.Bounds.Height;
            var images = node.LeftImages.OfType<Image>().ToList();
            if (layout.Count > 0 && layout[0].cell.Appearance.ImageValue != null) images.Add(layout[0].cell.Appearance.ImageValue);
            var imageSize = node.ImageSizeResolved;
            int total = images.Count * (Math.Min(imageSize.Width, h) + 2) + (layout.Count > 0 ? layout.Sum(l => l.width) : TextRenderer.MeasureText(node.Text, font).Width + 4);
            var back = selected && (HideSelection == false || Focused) ? SystemColors.Highlight
                : !node.BackColor.IsEmpty ? node.BackColor : BackColor;
            var fore = selected && (HideSelection == false || Focused) ? SystemColors.HighlightText
                : !node.ForeColor.IsEmpty ? node.ForeColor : ForeColor;
            if (!node.Visible) fore = SystemColors.GrayText;
            using (var brush = new SolidBrush(back)) g.FillRectangle(brush, x, y, total, h);
            foreach (var image in images)
            {
                int side = Math.Min(imageSize.Height, h);
                g.DrawImage(image, new Rectangle(x, y + (h - side) / 2, Math.Min(imageSize.Width, h), side));
                x += Math.Min(imageSize.Width, h) + 2;
            }
            if (!node.Visible) return;
            if (layout.Count == 0)
            {
                TextRenderer.DrawText(g, node.Text, font, new Rectangle(x, y, total, h), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                return;
            }
            foreach (var (cell, width) in layout)
            {
                var cellFore = !selected && !cell.Appearance.ForeColor.IsEmpty ? cell.Appearance.ForeColor : fore;
                TextRenderer.DrawText(g, cell.Text, font, new Rectangle(x, y, width, h), cellFore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
                x += width;
            }
        }

        // ---- in-place cell editing ----

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            // CellClickAction is never read, so editing starts only on a double click or F2,
            // unlike the Infragistics tree, where a CellClickAction that edits starts editing on a
            // single click.
            if (e.Node is UltraTreeNode node) BeginEdit(node, e.X);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2 && SelectedNode is UltraTreeNode node) BeginEdit(node, -1);
        }

        private void BeginEdit(UltraTreeNode node, int mouseX)
        {
            int x = node.Bounds.X + node.LeftImages.Count * (node.ImageSizeResolved.Width + 2);
            foreach (var (cell, width) in Layout(node).ToList())
            {
                var allow = node.ResolveAllowCellEdit(cell.Column);
                bool editable = allow == AllowCellEdit.Full || allow == AllowCellEdit.EditOptionOnly;
                if (editable && (mouseX < 0 || mouseX < x + width))
                {
                    ShowEditor(cell, new Rectangle(x, node.Bounds.Y, width, node.Bounds.Height));
                    return;
                }
                x += width;
            }
        }

        private void ShowEditor(UltraTreeNodeCell cell, Rectangle bounds)
        {
            EndEdit(cancel: true);
            editedCell = cell;
            editor = new TextBox { Bounds = bounds, Text = cell.Text, Font = Font };
            if (cell.Column != null && cell.Column.MaxLength > 0) editor.MaxLength = cell.Column.MaxLength;
            editor.TextChanged += (s, e) => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(editedCell, editor.Text));
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { EndEdit(cancel: false); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { EndEdit(cancel: true); e.Handled = true; }
            };
            editor.Leave += (s, e) => EndEdit(cancel: false);
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        private void EndEdit(bool cancel)
        {
            if (editor == null) return;
            var cell = editedCell;
            var box = editor;
            editor = null;
            editedCell = null;
            if (!cancel)
            {
                var before = new BeforeCellExitEditModeEventArgs(cell);
                BeforeCellExitEditMode?.Invoke(this, before);
                if (before.Cancel) { editor = box; editedCell = cell; return; }
                if (before.ApplyChanges) cell.Value = box.Text;
            }
            Controls.Remove(box);
            box.Dispose();
            AfterCellExitEditMode?.Invoke(this, new AfterCellExitEditModeEventArgs(cell));
            Focus();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
