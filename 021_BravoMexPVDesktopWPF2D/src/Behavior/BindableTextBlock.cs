/*
 * Lets a TextBlock's inline content be set through binding: assigning BindableInlines clears
 * Inlines and then adds the new sequence's items in their order.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BravoMex.PV.Desktop.WPF2D.Behavior
{
    public class BindableTextBlock : TextBlock
    {
        public static readonly DependencyProperty BindableInlinesProperty = DependencyProperty.Register(
           nameof(BindableInlines),
           typeof(IEnumerable<Inline>),
           typeof(BindableTextBlock),
           new PropertyMetadata(OnBindableInlinesChanged));

        /// <summary>
        /// Clearing comes first so each new value replaces the earlier content rather than
        /// appending to it; a null value, or one that is not an Inline sequence, leaves the block
        /// empty.
        /// </summary>
        private static void OnBindableInlinesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBlock = (BindableTextBlock)d;
            textBlock.Inlines.Clear();
            if (e.NewValue is IEnumerable<Inline> inlines)
            {
                textBlock.Inlines.AddRange(inlines);
            }
        }

        public IEnumerable<Inline> BindableInlines
        {
            get => (IEnumerable<Inline>)GetValue(BindableInlinesProperty);
            set => SetValue(BindableInlinesProperty, value);
        }
    }
}
