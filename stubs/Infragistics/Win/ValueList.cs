// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// a list of value/display-text pairs, shown by option sets and grid columns.
using System.Collections.ObjectModel;

namespace Infragistics.Win
{
    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }

        public override string ToString() => DisplayText ?? DataValue?.ToString() ?? string.Empty;
    }

    public class ValueList
    {
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }

    public class ValueListItemsCollection : Collection<ValueListItem>
    {
        /// <summary>Called after each change, so a control showing the items can rebuild.</summary>
        internal System.Action Changed;

        protected override void InsertItem(int index, ValueListItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, ValueListItem item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }

        public ValueListItem Add(object dataValue, string displayText)
        {
            var item = new ValueListItem(dataValue, displayText);
            Add(item);
            return item;
        }

        public void AddRange(ValueListItem[] items)
        {
            foreach (var item in items) Add(item);
        }
    }
}
