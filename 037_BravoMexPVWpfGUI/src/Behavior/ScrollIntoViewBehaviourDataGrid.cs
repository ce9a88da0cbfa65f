/*
 * Keeps the selected row of a DataGrid on screen. The behaviour scrolls to each newly selected
 * item and, when attached, to any selection already present.
 */
using System;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace BravoMex.PV.WpfGUI.Behavior
{
    public class ScrollIntoViewBehaviourDataGrid : Behavior<DataGrid>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.SelectionChanged += OnSelectionChanged;
            if (AssociatedObject.SelectedItem != null)
            {
                Rescroll(AssociatedObject);
            }
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            // A cleared selection or a sender that is not a DataGrid does nothing.
            if (dataGrid?.SelectedItem == null)
            {
                return;
            }

            // The scroll is deferred through the dispatcher so it runs after the current selection
            // handling returns.
            dataGrid.Dispatcher?.BeginInvoke(new Action(() => { Rescroll(dataGrid); }));
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.SelectionChanged -= OnSelectionChanged;
        }

        private void Rescroll(DataGrid dataGrid)
        {
            // Forcing a layout first makes row positions current before scrolling; otherwise a
            // freshly selected or added row may not be found.
            dataGrid.UpdateLayout();
            dataGrid.ScrollIntoView(dataGrid.SelectedItem);
        }
    }
}
