/*
 * Keeps a ListView's selected item scrolled into view. Each selection change queues a layout pass
 * and a scroll on the dispatcher. Unlike the DataGrid behavior, attaching scrolls at once without
 * first checking whether anything is selected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace BravoMex.PV.Desktop.Behavior
{
    public class ScrollIntoViewBehaviourListView : Behavior<ListView>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.SelectionChanged += OnSelectionChanged;

            ScrollIntoView(AssociatedObject);
        }

        void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Senders that are not a ListView are ignored.
            if (!(sender is ListView listView))
            {
                return;
            }

            // When the selection is cleared there is nothing to scroll to.
            if (listView.SelectedItem == null)
            {
                return;
            }
            // это лучший способ, потому что он также сработает когда 
            // элемент выбран левой-верхней-стрелкой(ScrollIntoView вызывается слишком рано)
            listView.Dispatcher?.BeginInvoke(new System.Action(() => ScrollIntoView(listView)));
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            // The handler added in OnAttached is removed here, so the two calls must stay paired.
            AssociatedObject.SelectionChanged -= OnSelectionChanged;
        }

        /// <summary>
        /// UpdateLayout runs first so the item's container is measured before it is scrolled to.
        /// </summary>
        private void ScrollIntoView(ListView nextForm)
        {
            // make change
            nextForm.UpdateLayout();

            // Scroll the new item in view   
            nextForm.ScrollIntoView(nextForm.SelectedItem);
        }
    }
}
