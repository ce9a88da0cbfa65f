// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// a tab control on Windows Forms' TabControl; each UltraTab shows its UltraTabPageControl.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum ViewStyle { Default, Office2007 }

    public class SelectedTabChangedEventArgs : EventArgs
    {
    }

    public class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>Holds controls shared by all tabs; it is not shown as a tab of its own.</summary>
    public class UltraTabSharedControlsPage : TabPage { }

    public class UltraTab
    {
        private string text;
        private UltraTabPageControl tabPage;

        public UltraTab() { }
        public UltraTab(string key, string text) { Key = key; Text = text; }

        public string Key { get; set; }
        internal UltraTabControl Control { get; set; }

        public string Text
        {
            get => text;
            set { text = value; if (tabPage != null) tabPage.Text = value; }
        }

        public UltraTabPageControl TabPage
        {
            get => tabPage;
            set
            {
                tabPage = value;
                if (value == null) return;
                value.Tab = this;
                if (text != null) value.Text = text;
            }
        }

        public int VisibleIndex => Control?.TabPages.IndexOf(tabPage) ?? -1;

        /// <summary>Position in the owner's Tabs collection; -1 while the tab belongs to no control.</summary>
        public int Index => Control?.Tabs.IndexOf(this) ?? -1;

        public bool Selected
        {
            get => Control != null && Control.SelectedTab == this;
            set { if (value && Control != null) Control.SelectedTab = this; }
        }
    }

    public class UltraTabsCollection : Collection<UltraTab>
    {
        private readonly UltraTabControl owner;
        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

        public UltraTab Add() => Add(null, null);

        public UltraTab Add(string key, string text)
        {
            var tab = new UltraTab(key, text ?? key) { TabPage = new UltraTabPageControl() };
            Add(tab);
            return tab;
        }

        public void AddRange(UltraTab[] tabs) { foreach (var t in tabs) Add(t); }

        protected override void InsertItem(int index, UltraTab item) { base.InsertItem(index, item); item.Control = owner; owner.ShowTabs(); }
        protected override void RemoveItem(int index) { this[index].Control = null; base.RemoveItem(index); owner.ShowTabs(); }
        protected override void ClearItems() { foreach (var t in this) t.Control = null; base.ClearItems(); owner.ShowTabs(); }
    }

    public class UltraTabControl : TabControl, ISupportInitialize
    {
        public UltraTabControl() { Tabs = new UltraTabsCollection(this); }

        public UltraTabsCollection Tabs { get; }
        /// <summary>
        /// SharedControlsPage is only stored and never added to TabPages, so controls placed on it
        /// are not shown, unlike the Infragistics control, which shows them on every tab.
        /// </summary>
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public ViewStyle ViewStyle { get; set; }

        public new UltraTab SelectedTab
        {
            get => (base.SelectedTab as UltraTabPageControl)?.Tab;
            set { if (value?.TabPage != null && TabPages.Contains(value.TabPage)) base.SelectedTab = value.TabPage; }
        }

        /// <summary>Shows one page per tab, in the order of Tabs; pages added without a tab are not shown.</summary>
        internal void ShowTabs()
        {
            var selected = SelectedTab;
            SuspendLayout();
            TabPages.Clear();
            foreach (var tab in Tabs)
            {
                if (tab.TabPage == null) tab.TabPage = new UltraTabPageControl();
                TabPages.Add(tab.TabPage);
            }
            ResumeLayout();
            if (selected != null) SelectedTab = selected;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
