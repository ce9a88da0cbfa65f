// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// grid style values.
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Unlike the library's AllowAddNew, which has further values for a template add-row, this
    /// stub's AllowAddNew has none.
    /// </summary>
    public enum AllowAddNew { Default, No, Yes }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum CellClickAction { Default, RowSelect, EditAndSelectText, CellSelect }
    public enum CellDisplayStyle { Default, FormattedText, PlainText, FullEditorDisplay }
    public enum ColumnChooserStyle { Default, HiddenColumnsOnly, SingleBand }
    public enum ExcludeFromColumnChooser { Default, True, False }
    public enum HeaderClickAction { Default, SortMulti }
    public enum RowEditTemplateUIType { Default, None }
    public enum ScrollBounds { Default, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum SelectType { Default, None, Single, Extended }
}
