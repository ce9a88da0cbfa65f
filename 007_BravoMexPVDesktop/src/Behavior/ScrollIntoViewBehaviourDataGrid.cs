/*
 * Keeps the selected row of a DataGrid scrolled into view. It does this on attach, but only when a
 * row is already selected, and again after every selection change. Each scroll forces a layout
 * pass first so the row's position is known, and detaching removes the event handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace BravoMex.PV.Desktop.Behavior
{
    public class ScrollIntoViewBehaviourDataGrid : Behavior<DataGrid>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.SelectionChanged += OnSelectionChanged;

            // This check is skipped when nothing is selected, so a null item never reaches
            // ScrollIntoView here.
            if (AssociatedObject.SelectedItem != null)
            {
                ScrollIntoView(AssociatedObject);
            }
        }

        void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a DataGrid sender is handled; any other sender is ignored.
            if (!(sender is DataGrid dataGrid))
            {
                return;
            }

            // A cleared selection needs no scrolling.
            if (dataGrid.SelectedItem == null)
            {
                return;
            }
            // это лучший способ, потому что он также сработает когда 
            // элемент выбран левой-верхней-стрелкой(ScrollIntoView вызывается слишком рано)
            dataGrid.Dispatcher?.BeginInvoke(new System.Action(() => ScrollIntoView(dataGrid)));
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            // Unsubscribing stops the grid's event from keeping a reference to this behavior after
            // detach.
            AssociatedObject.SelectionChanged -= OnSelectionChanged;
        }

        /// <summary>
        /// Reached both directly from OnAttached and, deferred through the dispatcher, from
        /// OnSelectionChanged.
        /// </summary>
        private void ScrollIntoView(DataGrid nextForm)
        {
            // make change
            nextForm.UpdateLayout();

            // Scroll the new item in view   
            nextForm.ScrollIntoView(nextForm.SelectedItem);
        }
    }
}
