// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// tree style values. Where the decompiled callers give a value as a number, the number is the one
// another copy of the same form names.
namespace Infragistics.Win.UltraWinTree
{
    public enum AllowCellEdit { Default = 0, Disabled = 1, NoEdit = 2, EditOptionOnly = 3, Full = 4 }
    public enum NodeLayoutLabelPosition { Default = 0, None = 1, Left = 2 }
    public enum LayoutSizing { Default = 0, None = 1, Columns = 2, Free = 3, Horizontal = 4 }
    public enum ColumnAutoSizeMode { Default = 0, None = 1, AllNodes = 2, AllNodesWithDescendants = 3, VisibleNodes = 4 }
    public enum ViewStyle { Default = 0, FreeForm = 1, OutlookExpress = 4 }
    public enum NodeConnectorStyle { Default = 0, Solid = 1, Dotted = 2 }
    public enum ShowBandNodes { Default = 0, Never = 1, Always = 2, Yes = 3 }
    public enum HideExpansionIndicators { Default = 0, BreakWithNodeConnectorLines = 1, Never = 2, Always = 3, True = 4, Yes = 5 }
    public enum Scrollbar { Default = 0, Hide = 2, ShowIfNeeded = 4, VerticalAsNeeded = 6 }
    public enum SelectionBehavior { Default = 0, Standard = 1, SelectNodeOnly = 2, Single = 3 }
    public enum SelectType { Default, None, Single, Extended }
    public enum NodeStyle { Default, Standard, CheckBox }
    public enum CellClickAction { Default = 0, ActivateCell = 1, EditAndSelectText = 2, SelectNode = 4 }
}
