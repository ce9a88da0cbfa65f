// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// tree nodes on Windows Forms' TreeNode, with a key, cells for their column set and left images.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNode : TreeNode
    {
        private UltraTreeNodesCollection nodes;
        private bool visible = true;

        public UltraTreeNode() { Override.Changed += (s, e) => ApplyOverride(); }
        public UltraTreeNode(string key) : this() { Key = key; Text = key; }
        public UltraTreeNode(string key, string text) : this() { Key = key; Text = text; }

        public string Key { get => Name; set => Name = value; }
        public Override Override { get; } = new Override();
        public AllowCellEdit AllowCellEdit { get; set; }
        public List<object> LeftImages { get; } = new List<object>();
        public CellsCollection Cells => cells ?? (cells = new CellsCollection(this));
        private CellsCollection cells;

        public new UltraTreeNodesCollection Nodes => nodes ?? (nodes = new UltraTreeNodesCollection(base.Nodes));
        public new UltraTreeNode Parent => base.Parent as UltraTreeNode;
        internal UltraTree Tree => TreeView as UltraTree;
        public bool HasNodes => base.Nodes.Count > 0;
        public bool IsRootLevelNode => base.Parent == null;
        public Size ImageSizeResolved => Tree?.LeftImagesSize is Size s && !s.IsEmpty ? s : new Size(16, 16);

        public bool Expanded
        {
            get => IsExpanded;
            set { if (value) Expand(); else Collapse(); }
        }

        /// <summary>Whether the node is selected; selecting it in a tree raises the tree's selection events.</summary>
        public bool Selected
        {
            get => Tree?.SelectedNodes.Contains(this) ?? false;
            set { if (Tree != null) Tree.SetSelected(this, value); }
        }

        /// <summary>A hidden node is shown greyed and empty, as Windows Forms cannot hide a single tree node; it stays collapsed, so its children are not shown.</summary>
        public bool Visible
        {
            get => visible;
            set { visible = value; if (!value) Collapse(); Tree?.Invalidate(); }
        }

        /// <summary>The column set whose cells this node shows: its own, else the tree's root set when that has columns.</summary>
        internal UltraTreeColumnSet ResolvedColumnSet
        {
            get
            {
                if (Override.ColumnSet != null) return Override.ColumnSet;
                var root = Tree?.ColumnSettings.RootColumnSet;
                return base.Parent == null && root != null && root.Columns.Count > 0 ? root : null;
            }
        }

        internal void ApplyOverride()
        {
            var a = Override.NodeAppearance;
            if (!a.ForeColor.IsEmpty) ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty) BackColor = a.BackColor;
            Tree?.Invalidate();
        }

        internal AllowCellEdit ResolveAllowCellEdit(UltraTreeNodeColumn column)
        {
            if (AllowCellEdit != AllowCellEdit.Default) return AllowCellEdit;
            if (column != null && column.AllowCellEdit != AllowCellEdit.Default) return column.AllowCellEdit;
            return column?.ColumnSet?.AllowCellEdit ?? AllowCellEdit.Default;
        }
    }

    public class UltraTreeNodeCell
    {
        private object value;

        internal UltraTreeNodeCell(UltraTreeNode node, UltraTreeNodeColumn column) { Node = node; Column = column; }

        public UltraTreeNode Node { get; }
        public UltraTreeNodeColumn Column { get; internal set; }
        public object Tag { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public string Text => value?.ToString() ?? string.Empty;

        public object Value
        {
            get => value;
            set { this.value = value; Node.Tree?.Invalidate(); }
        }
    }

    /// <summary>The cells of a node, one per column of its column set, found by index or column key.</summary>
    public class CellsCollection : IEnumerable<UltraTreeNodeCell>
    {
        private readonly UltraTreeNode node;
        private readonly List<UltraTreeNodeCell> cells = new List<UltraTreeNodeCell>();

        internal CellsCollection(UltraTreeNode node) { this.node = node; }

        public UltraTreeNodeCell this[int index]
        {
            get
            {
                Sync();
                while (cells.Count <= index) cells.Add(new UltraTreeNodeCell(node, null));
                return cells[index];
            }
        }

        public UltraTreeNodeCell this[string key]
        {
            get
            {
                Sync();
                var cell = cells.FirstOrDefault(c => c.Column?.Key == key);
                if (cell == null) { cell = new UltraTreeNodeCell(node, new UltraTreeNodeColumn { Key = key }); cells.Add(cell); }
                return cell;
            }
        }


        /// <summary>Gives each column of the node's column set its cell, keeping the values already set.</summary>
        private void Sync()
        {
            var columns = node.ResolvedColumnSet?.Columns;
            if (columns == null) return;
            for (int i = 0; i < columns.Count; i++)
            {
                if (i < cells.Count) { if (cells[i].Column == null || cells[i].Column.Key == columns[i].Key) cells[i].Column = columns[i]; }
                else cells.Add(new UltraTreeNodeCell(node, columns[i]));
            }
        }

        internal IReadOnlyList<UltraTreeNodeCell> Existing => cells;

        public IEnumerator<UltraTreeNodeCell> GetEnumerator() { Sync(); return cells.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The child nodes of a tree or node, as UltraTreeNodes, found by index or key.</summary>
    public class UltraTreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection nodes;

        internal UltraTreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }

        public int Count => nodes.Count;
        public UltraTreeNode this[int index] => (UltraTreeNode)nodes[index];
        public UltraTreeNode this[string key] => nodes[key] as UltraTreeNode;

        public UltraTreeNode Add(string key) => Add(new UltraTreeNode(key));
        public UltraTreeNode Add(string key, string text) => Add(new UltraTreeNode(key, text));

        public UltraTreeNode Add(UltraTreeNode node)
        {
            nodes.Add(node);
            node.ApplyOverride();
            return node;
        }

        public void AddRange(UltraTreeNode[] range) { foreach (var n in range) Add(n); }
        /// <summary>Removes the nodes, selecting none of them on the way (Windows Forms selects the next node as it removes the selected one); a removed node is no longer among the tree's SelectedNodes.</summary>
        public void Clear()
        {
            var tree = nodes.Count > 0 ? (nodes[0] as UltraTreeNode)?.Tree : null;
            if (tree != null) tree.settingSelection = true;
            nodes.Clear();
            if (tree != null) tree.settingSelection = false;
            tree?.SelectedNodes.List.RemoveAll(n => !tree.AllNodes().Contains(n));
        }
        public bool Exists(string key) => nodes.ContainsKey(key);

        public IEnumerator<UltraTreeNode> GetEnumerator() => nodes.OfType<UltraTreeNode>().ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
