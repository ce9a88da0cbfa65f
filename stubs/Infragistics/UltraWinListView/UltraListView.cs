// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// a list on Windows Forms' ListView (one column in Details view), with groups, a default item image,
// hover events (MouseEnterElement, ToolTipDisplaying) and SelectedItems.First/Last.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle { Details, List, Icons, Tiles, Thumbnails }
    public enum SelectionType { Default, None, Single, Extended }
    public enum ItemTipStyle { Default, Show, Hide }
    public enum SubItemTipStyle { Default, Show, Hide }
    public enum AutoFitColumns { None, ResizeAllColumns }

    public class ToolTipDisplayingEventArgs : CancelEventArgs
    {
        public ToolTipDisplayingEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; }
    }

    public delegate void ToolTipDisplayingEventHandler(object sender, ToolTipDisplayingEventArgs e);

    public class UltraListViewItem : ListViewItem
    {
        private object value;

        /// <summary>Items show the list's default image (index 0 of its image list).</summary>
        public UltraListViewItem() { ImageIndex = 0; }
        /// <summary>
        /// subItemValues is ignored, so no sub-item values are shown, unlike the library, which
        /// fills the item's sub-items from it.
        /// </summary>
        public UltraListViewItem(object value, object[] subItemValues, Appearance appearance) : this()
        {
            Value = value;
            if (appearance != null) Appearance = appearance;
        }

        public string Key { get => Name; set => Name = value; }
        /// <summary>
        /// The item's Appearance is only kept; nothing here applies its colours or image to the
        /// ListViewItem.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();

        public object Value
        {
            get => value;
            set { this.value = value; Text = value?.ToString() ?? string.Empty; }
        }

        public new UltraListViewGroup Group
        {
            get => (base.Group?.Tag) as UltraListViewGroup;
            set => base.Group = value?.Group;
        }
    }

    public class UltraListViewGroup
    {
        internal readonly ListViewGroup Group = new ListViewGroup();

        public UltraListViewGroup() { Group.Tag = this; }

        public string Text { get => Group.Header; set => Group.Header = value; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Margins HeaderMargins { get; } = new Margins();
        /// <summary>
        /// HeaderVisible and Visible are only stored: the group and its header stay shown whatever
        /// they say, unlike the library, which hides them.
        /// </summary>
        public bool HeaderVisible { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    /// <summary>Space around a group header; kept as plain values.</summary>
    public class Margins
    {
        public int Top { get; set; }
    }

    public class GroupsCollection : IEnumerable<UltraListViewGroup>
    {
        private readonly UltraListView owner;
        internal GroupsCollection(UltraListView owner) { this.owner = owner; }

        public void Add(UltraListViewGroup group) => owner.BaseGroups.Add(group.Group);
        public void AddRange(UltraListViewGroup[] groups) { foreach (var g in groups) Add(g); }
        public IEnumerator<UltraListViewGroup> GetEnumerator() => owner.BaseGroups.Cast<ListViewGroup>().Select(g => (UltraListViewGroup)g.Tag).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SelectedItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly UltraListView owner;
        internal SelectedItemsCollection(UltraListView owner) { this.owner = owner; }

        private List<UltraListViewItem> Items => owner.BaseSelectedItems.OfType<UltraListViewItem>().ToList();
        public UltraListViewItem First => Items.FirstOrDefault();
        public UltraListViewItem Last => Items.LastOrDefault();
        public void Clear() { foreach (var i in Items) i.Selected = false; }
        public IEnumerator<UltraListViewItem> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ItemSettings
    {
        internal Action Changed;
        private Image defaultImage;

        public Appearance ActiveAppearance { get; set; } = new Appearance();
        public Appearance SelectedAppearance { get; set; } = new Appearance();
        public Appearance HotTrackingAppearance { get; set; } = new Appearance();
        public Image DefaultImage { get => defaultImage; set { defaultImage = value; Changed?.Invoke(); } }
        /// <summary>
        /// HotTracking and SelectionType are only stored; the list stays single-select because the
        /// constructor sets MultiSelect to false, even with SelectionType.Extended, unlike the
        /// library.
        /// </summary>
        public bool HotTracking { get; set; }
        public SelectionType SelectionType { get; set; }
        public ItemTipStyle TipStyle { get; set; }
    }

    public class ViewSettings
    {
        /// <summary>
        /// None of these view settings reach the ListView; its only image list is the 16 by 16
        /// small list built from ItemSettings.DefaultImage.
        /// </summary>
        public ImageList ImageList { get; set; }
        public Size ImageSize { get; set; }
        public bool AllowColumnMoving { get; set; }
        public bool AllowColumnSizing { get; set; }
        public bool AllowColumnSorting { get; set; }
        public AutoFitColumns AutoFitColumns { get; set; }
        public UIElementBorderStyle ColumnHeaderBorderStyle { get; set; }
        public Appearance ColumnHeaderAppearance { get; set; } = new Appearance();
        public bool ColumnsShowSortIndicators { get; set; }
        public SubItemTipStyle SubItemTipStyle { get; set; }
    }

    public class UltraListViewMainColumn
    {
        public DefaultableBoolean AllowMoving { get; set; }
        public DefaultableBoolean AllowSizing { get; set; }
        public DefaultableBoolean AllowSorting { get; set; }
    }

    public class UltraListView : ListView, ISupportInitialize
    {
        private readonly ColumnHeader column = new ColumnHeader();
        private readonly ToolTip toolTip = new ToolTip();
        private Appearance appearance;
        private UltraListViewStyle view;
        private ListViewItem hovered;

        public UltraListView()
        {
            Groups = new GroupsCollection(this);
            SelectedItems = new SelectedItemsCollection(this);
            ItemSettings.Changed = ShowDefaultImage;
            Columns.Add(column);
            HeaderStyle = ColumnHeaderStyle.None;
            FullRowSelect = true;
            MultiSelect = false;
            View = UltraListViewStyle.Details;
        }

        public event UIElementEventHandler MouseEnterElement;
        public event ToolTipDisplayingEventHandler ToolTipDisplaying;

        internal ListViewGroupCollection BaseGroups => base.Groups;
        internal SelectedListViewItemCollection BaseSelectedItems => base.SelectedItems;

        public new GroupsCollection Groups { get; }
        public new SelectedItemsCollection SelectedItems { get; }
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public UltraListViewMainColumn MainColumn { get; } = new UltraListViewMainColumn();
        public ViewSettings ViewSettingsDetails { get; } = new ViewSettings();
        public ViewSettings ViewSettingsIcons { get; } = new ViewSettings();
        public ViewSettings ViewSettingsThumbnails { get; } = new ViewSettings();
        public ViewSettings ViewSettingsTiles { get; } = new ViewSettings();
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean GroupHeadersVisible { get => ShowGroups ? DefaultableBoolean.True : DefaultableBoolean.False; set => ShowGroups = value != DefaultableBoolean.False; }

        public new UIElementBorderStyle BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid;
            set => base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set => appearance = Appearance.Attach(this, appearance, value);
        }

        public new UltraListViewStyle View
        {
            get => view;
            set
            {
                view = value;
                // Icons and Thumbnails both become LargeIcon, and this stub sets no large image
                // list, so those views show no item images, unlike the library's icon and
                // thumbnail views.
                base.View = value == UltraListViewStyle.Details ? System.Windows.Forms.View.Details
                    : value == UltraListViewStyle.List ? System.Windows.Forms.View.List
                    : value == UltraListViewStyle.Tiles ? System.Windows.Forms.View.Tile : System.Windows.Forms.View.LargeIcon;
            }
        }

        public UltraListViewItem ItemFromPoint(Point point) => GetItemAt(point.X, point.Y) as UltraListViewItem;

        private void ShowDefaultImage()
        {
            var image = ItemSettings.DefaultImage;
            if (image == null) return;
            var list = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
            list.Images.Add(image);
            SmallImageList = list;
            foreach (ListViewItem item in Items) item.ImageIndex = 0;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            column.Width = Math.Max(20, ClientSize.Width - 4);
        }

        /// <summary>Entering an item raises MouseEnterElement with its bounds; its tooltip shows unless ToolTipDisplaying cancels it.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var item = GetItemAt(e.X, e.Y);
            if (item == hovered) return;
            hovered = item;
            if (item == null) return;
            MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement(item.Bounds)));
            var args = new ToolTipDisplayingEventArgs(item as UltraListViewItem);
            ToolTipDisplaying?.Invoke(this, args);
            if (!args.Cancel && ItemSettings.TipStyle == ItemTipStyle.Show) toolTip.SetToolTip(this, item.Text);
        }

        protected override void OnMouseLeave(EventArgs e) { hovered = null; base.OnMouseLeave(e); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
