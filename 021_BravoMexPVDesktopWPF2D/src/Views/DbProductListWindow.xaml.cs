/*
 * Code-behind for a window that lists products next to a company tree. Clicking a list column
 * header sorts the list's default collection view by the bound property and moves a ▲/▼ marker
 * onto that header, widening it. Selecting a tree node writes a company id, or one of the view
 * model's special ids, into the view model. On load, and while the view model updates the tree,
 * the stored id is searched in the tree and scrolled into view. Letter keys in the tree build a
 * type-ahead string that two timers clear and search. Double-click, a context-menu event and F1 go
 * to view model commands or help.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.MVVM.ViewModels;
using BravoMex.PV.Models;
using TreeView = System.Windows.Controls.TreeView;
using static System.String;

namespace BravoMex.PV.Desktop.WPF2D.Views
{
    public partial class DbProductListWindow
    {
        // For sorting the column when the user clicks on the header it is sorted by that column
        private GridViewColumnHeader lastHeaderClicked = null!;
        /// <summary>
        /// Direction applied on the last click; it is toggled when the same header is clicked
        /// again.
        /// </summary>
        private ListSortDirection _lastDirection = ListSortDirection.Ascending;
        /// <summary>
        /// Restarted on every type-ahead key; once 2 s pass without input, it empties the view
        /// model's type-ahead string.
        /// </summary>
        private Timer? timerClear;
        /// <summary>
        /// Restarted on every type-ahead key; 150 ms after the last key, it runs the prefix search
        /// on the UI dispatcher.
        /// </summary>
        private Timer? timerTree;

        public DbProductListWindow()
        {
            InitializeComponent();
        }


        // Handles the sorting of every Column in the ListView
        // ReSharper disable once UnusedParameter.Local
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            // Only real column headers sort. Clicks from other sources, and clicks on the padding
            // header to the right of the last column, are ignored.
            if (!(e.OriginalSource is GridViewColumnHeader headerClicked) ||
                headerClicked.Role == GridViewColumnHeaderRole.Padding) return;

            ListSortDirection direction;

            // A new header starts ascending; clicking the same header again flips the previous
            // direction, e.g. Ascending, then Descending, then Ascending.
            if (headerClicked != lastHeaderClicked)
            {
                direction = ListSortDirection.Ascending;
            }
            else
            {
                direction = _lastDirection == ListSortDirection.Descending 
                    ? ListSortDirection.Ascending 
                    : ListSortDirection.Descending;
            }

            // The sort key is the column's binding path, or its header text when the column has no
            // plain DisplayMemberBinding.
            var headerString = (headerClicked.Column.DisplayMemberBinding as Binding)?.Path.Path
                               ?? headerClicked.Column.Header as string;

            // These display-only columns are mapped to the underlying properties that hold
            // sortable values.
            if (headerString.Equals("SecDeviceCount")) headerString = "SecurityDeviceEntries";        // gleiche Sortierung wie Spalte
            if (headerString.Equals("StandardYesNo")) headerString = "IsStandardDevice";
            if (headerString.Equals("MinMaxBrightness")) headerString = "LcdDefaultMinBrightness";

            this.Sort(headerString!, direction);

            // HeaderTextBlock is looked up in the header's template; if the template has no such
            // element, no arrow is shown and widths stay unchanged.
            var textBlock = headerClicked.Template.FindName("HeaderTextBlock", headerClicked) as TextBlock;
            if (textBlock != null)
            {
                // The column grows by 50 only when it gets its first arrow, so toggling direction
                // on the same header doesn't widen it again.
                if (!textBlock.Text.Contains("▲") && !textBlock.Text.Contains("▼"))
                    headerClicked.Column.Width = headerClicked.Column.ActualWidth + 50;

                textBlock.Text = direction == ListSortDirection.Ascending 
                    ? "▲" 
                    : "▼";
            }


            // lastHeaderClicked is null before the first click. The previous header loses its
            // arrow and gives back the 50 it gained, so switching headers keeps the total width
            // unchanged.
            if (lastHeaderClicked != null && lastHeaderClicked != headerClicked)
            {
                var textBlockLast = lastHeaderClicked.Template.FindName("HeaderTextBlock", lastHeaderClicked) as TextBlock;
                if (textBlockLast != null)
                {
                    textBlockLast.Text = "";
                    lastHeaderClicked.Column.Width = lastHeaderClicked.Column.ActualWidth - 50;
                }
            }

            lastHeaderClicked = headerClicked;
            _lastDirection = direction;
        }
        // Sorts a Column in the ProcuctListView
        private void Sort(string sortBy, ListSortDirection direction)
        {
            // Sorting works on the default view of the ItemsSource, so the underlying collection
            // keeps its own order.
            var dataView = CollectionViewSource.GetDefaultView(ProductListView.ItemsSource);
            // Old sort descriptions are cleared so only one column sorts at a time; otherwise an
            // earlier column would stay the primary key.
            dataView.SortDescriptions.Clear();
            var sortDescription = new SortDescription(sortBy, direction);
            dataView.SortDescriptions.Add(sortDescription);
            dataView.Refresh();
        }


        // Action for selecting a company in the TreeView
        private void CompanyTreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var model = (DbProductListWindowViewModel)DataContext;

            // While the view model is rebuilding the tree, selection changes aren't taken as user
            // choices; the stored id is selected again instead.
            if (model.IsUpdatingTreeView)
            {
                BringSelectedItemIntoView(Window.CompanyTreeView, model.SelectedCompanyId);
                return;
            }

            if (e.NewValue is DbEntryMinimalWithFavorite companyStub)    // normal Eintrag
            {
                model.SelectedCompanyId = companyStub.Id;
            }
            else if (e.NewValue is CompanyTreeViewCategory category)
            {
                // Categories are matched by their localized display text. The all-companies
                // category maps to AllCompaniesGuid, and any name containing RS_Auswahl maps to
                // AllSelectedCompaniesGuid. Other categories leave the selection unchanged.
                switch (category.Name)
                {
                    case { } selectedItem when selectedItem.Equals(Infrastructure.Resources.Properties.Resources.RS_AlleUnternehmen):
                        model.SelectedCompanyId = model.AllCompaniesGuid;
                        break;
                    case { } selectedItem 
                        when (selectedItem.Contains(Infrastructure.Resources.Properties.Resources.RS_Auswahl)):
                        model.SelectedCompanyId = model.AllSelectedCompaniesGuid;
                        break;

                    default:
                        return;
                }
            }
        }

        private void CompanyTreeView_OnLoaded(object sender, RoutedEventArgs e)
        {
            var model = (DbProductListWindowViewModel)DataContext;
            var stopAtId = model.SelectedCompanyId;           // letzte Auswahl

            if (!(sender is TreeView treeView))
            {
                return;
            }

            // The saved selection is shown in the tree before the view model loads the product for
            // it.
            BringSelectedItemIntoView(treeView, stopAtId);

            model.TreeViewLoaded_SetProductFromModel();
        }

        private void BringSelectedItemIntoView(TreeView treeView, Guid id)
        {
            if (treeView == null)
                return;

            try
            {
                // Forces layout so item containers exist; ContainerFromIndex gives null for items
                // whose containers aren't generated yet.
                treeView.UpdateLayout();
                // The search starts at the tree's current item position and then tries the next
                // one. If neither finds the id, the example company is looked for under the
                // top-level node at index 0.
                var index = treeView.Items.CurrentPosition;
                if (NavigateToItem(treeView, index, id))
                    return;

                // Suche in den nächsten Eintrag in der Liste
                index++;
                if (NavigateToItem(treeView, index, id))
                    return;

                // ansonsten zum Beispielunternehmen springen
                NavigateToItem(treeView, 0, DefaultGuids.CompanyExample);
            }
            catch (Exception e)
            {
                // Any failure while navigating is only written to the console; the tree keeps
                // whatever selection it had.
                Console.WriteLine("Exception in BringSelectedItemIntoView");
            }
        }


        /// <summary>
        /// Returns true after selecting and scrolling to the node with id. Companies are searched
        /// only below the top-level node at index, while categories are searched among all
        /// top-level nodes. Returns false when no container exists at index or no generated node
        /// matches.
        /// </summary>
        private bool NavigateToItem(TreeView treeView, int index, Guid id)
        {
            if (!(treeView.ItemContainerGenerator.ContainerFromIndex(index) is TreeViewItem parent))
            {
                return false;
            }

            foreach (var object1 in parent.Items)
            {
                if (object1 is DbEntryMinimalWithFavorite companyStub && companyStub.Id.Equals(id))
                {
                    var index2 = parent.Items.IndexOf(object1);
                    if (
                        parent.ItemContainerGenerator.ContainerFromIndex(index2) is TreeViewItem treeViewItem
                    )
                    {
                        treeViewItem.IsSelected = true;
                        treeViewItem.BringIntoView();
                        return true;
                    }
                }
            }

            foreach (var object1 in treeView.Items)
            {
                if (object1 is CompanyTreeViewCategory category && category.Id.Equals(id))
                {
                    var index3 = treeView.Items.IndexOf(object1);
                    if (
                        treeView.ItemContainerGenerator.ContainerFromIndex(index3) is TreeViewItem treeViewItem
                    )
                    {
                        treeViewItem.IsSelected = true;
                        treeViewItem.BringIntoView();
                        return true;
                    }
                }
            }

            return false;
        }


        private void ProductListView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The command is queued on the dispatcher, so it runs after the double-click event has
            // finished being handled.
            Dispatcher.BeginInvoke(new Action(OpenProductInEditWindow));
        }

        private void OpenProductInEditWindow()
        {
            var model = (DbProductListWindowViewModel)DataContext;

            model.OpenProductInEditWindowCommand.Execute(null!);
        }


 
        private void ClearColumnWidthCommand_Executed(object sender, ContextMenuEventArgs e)
        {
            var model = (DbProductListWindowViewModel)DataContext;

            // A null DataContext casts to null, and the command is then skipped.
            model?.UpdateColumnsCommand.Execute(null!);
        }



        private void DbProductListWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Help key (F1) was pressed
            if (e.Key == Key.F1)
            {
                // try to show help and see how it goes
                HelpController helpContoller = new HelpController();
                helpContoller.ShowHelp(HelpIDs.Databases_Components);
            }
        }


        private void OnTreeViewExecuted(object sender, KeyEventArgs e)
        {
            var model = (DbProductListWindowViewModel)DataContext;
            var key = e.Key;
            // Key.A to Key.Z are consecutive, so letters map to 65–90; for example, Key.C gives 2
            // + 65 = 67. Any other key falls outside that range and is ignored.
            var i = key - Key.A + 65;

            if (i < 65 || i > 90) return;

            

            // Letters build up, so typing B then R within two seconds gives "br".
            model.TreeViewSelectString += e.Key.ToString().ToLower();

            Console.WriteLine("e.Key.ToString().ToLower(): " + model.TreeViewSelectString);

            // The previous clear timer is stopped and disposed, so only the latest key's 2 s
            // countdown empties the string.
            if (this.timerClear != null)
            {
                timerClear.Enabled = false;
                timerClear.Stop();
                this.timerClear?.Dispose();
            }
            this.timerClear = new Timer();
            timerClear.Interval = 2000;
            timerClear.AutoReset = false;
            void cb1(object o, ElapsedEventArgs args)
            {
                model.TreeViewSelectString = Empty;
            }
            this.timerClear.Elapsed += (cb1);
            this.timerClear.Enabled = true;


            // The search timer likewise restarts on every key, so fast typing runs one search 150
            // ms after the last letter.
            if (this.timerTree != null)
            {
                timerTree.Enabled = false;
                timerTree.Stop();
                this.timerTree?.Dispose();
            }
            this.timerTree = new Timer();
            timerTree.Interval = 150;
            timerTree.AutoReset = false;
            void cb(object o, ElapsedEventArgs args)
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread, so the tree search
                // is sent to the UI dispatcher.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(SelectPrefixedLanguages));
            }
            this.timerTree.Elapsed += (cb);
            this.timerTree.Enabled = true;
        }

        /// <summary>
        /// Selects the first company under the first top-level tree node whose lowercased name
        /// starts with the type-ahead string, and stores its id in the view model.
        /// </summary>
        private void SelectPrefixedLanguages()
        {
            var model = (DbProductListWindowViewModel)DataContext;
            var item = CompanyTreeView.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;

            foreach (var object1 in item!.Items)
            {
                // Once the clear timer has emptied the string, the search stops without changing
                // the selection.
                if (string.IsNullOrEmpty(model.TreeViewSelectString)) return;
                if (!(object1 is DbEntryMinimalWithFavorite dbEntryMinimalWithFavorite)) continue;

                if (dbEntryMinimalWithFavorite.Name.ToLower().StartsWith(model.TreeViewSelectString))
                {
                    var index3 = item.Items.IndexOf(object1);
                    if (item.ItemContainerGenerator.ContainerFromIndex(index3) is TreeViewItem treeViewItem)
                    {
                        model.SelectedCompanyId = dbEntryMinimalWithFavorite.Id;
                        treeViewItem.IsSelected = true;
                        treeViewItem.BringIntoView();
                        return;
                    }
                }
            }
        }
    }
}
