using System;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// How a property of a database entry is shown as a column of a table of entries: its place
    /// among the columns, its header, how its value is shown, and the column's width.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataTableAttribute : Attribute
    {
        public DataTableAttribute(int displayOrder, string header, ValueDisplayMode valueDisplayMode, bool isEditable)
        {
            DisplayOrder = displayOrder;
            Header = header;
            ValueDisplayMode = valueDisplayMode;
            IsEditable = isEditable;
        }

        public int DisplayOrder { get; }

        public string Header { get; }

        public ValueDisplayMode ValueDisplayMode { get; }

        public bool IsEditable { get; }

        /// <summary>
        /// Type of the editor used for the cell; null for the default one.
        /// </summary>
        public Type UIEditorType { get; set; }

        /// <summary>
        /// Width of the column in pixels; 0 for the default width.
        /// </summary>
        public int CustomColumnWidth { get; set; }
    }

    /// <summary>
    /// Places of columns; smaller values come first.
    /// </summary>
    public static class DisplayOrder
    {
        public const int NegativeSmallest = int.MinValue / 2;
    }

    /// <summary>
    /// Validation messages used in attributes of the database entries.
    /// </summary>
    public static class RR
    {
        public const string RequiredOrInvalid = "RequiredOrInvalid";
    }

    public enum ValueDisplayMode
    {
        /// <summary>
        /// The value alone, without its unit.
        /// </summary>
        OnlyValue,
    }
}
