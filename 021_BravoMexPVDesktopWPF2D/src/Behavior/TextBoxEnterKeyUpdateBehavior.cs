/*
 * Moves keyboard focus to the next element when Return is pressed in a TextBox, and supplies a
 * generic base that lets a style switch such a behavior on or off. Setting the attached
 * IsEnabledForStyle to true on an element adds one new instance of the behavior type to its
 * Interaction behaviors, and setting it to false removes that instance.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace BravoMex.PV.Desktop.WPF2D.Behavior
{
    public class TextBoxEnterKeyUpdateBehavior : AttachableForStyleBehavior<TextBox, TextBoxEnterKeyUpdateBehavior>
    {
        /// <summary>
        /// Subscribes only after base.OnAttached and unsubscribes before base.OnDetaching, so the
        /// key handler is live only while the behavior is attached.
        /// </summary>
        protected override void OnAttached()
        {
            if (AssociatedObject != null)
            {
                base.OnAttached();
                AssociatedObject.KeyDown += OnKeyDown;
            }
        }

        protected override void OnDetaching()
        {
            if (AssociatedObject != null)
            {
                AssociatedObject.KeyDown -= OnKeyDown;
                base.OnDetaching();
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (sender is TextBox textBox && e.Key == Key.Return && e.Key == Key.Return)
            {
                textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }

    public class AttachableForStyleBehavior<TComponent, TBehavior> : Behavior<TComponent>
        where TComponent : DependencyObject
        where TBehavior : AttachableForStyleBehavior<TComponent, TBehavior>, new()
    {
        /// <summary>
        /// The field is registered once per closed generic type, so each TComponent and TBehavior
        /// pair gets its own attached property.
        /// </summary>
        public static DependencyProperty IsEnabledForStyleProperty = DependencyProperty.RegisterAttached("IsEnabledForStyle", typeof(bool), typeof(AttachableForStyleBehavior<TComponent, TBehavior>), new FrameworkPropertyMetadata(false, OnHasBehaviorChanged));
        public bool IsEnabledForStyle
        {
            get
            {
                return (bool)GetValue(IsEnabledForStyleProperty);
            }
            set
            {
                SetValue(IsEnabledForStyleProperty, value);
            }
        }

        private static void OnHasBehaviorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not UIElement element)
            {
                return;
            }

            var behaviors = Interaction.GetBehaviors(element);
            // Matching the exact TBehavior type means a second true value finds the existing
            // instance and does not add a duplicate.
            var existingBehavior = behaviors.FirstOrDefault(b => b.GetType() == typeof(TBehavior)) as TBehavior;

            if ((bool)e.NewValue is false && existingBehavior != null)
            {
                behaviors.Remove(existingBehavior);
            }
            else if ((bool)e.NewValue && existingBehavior == null)
            {
                behaviors.Add(new TBehavior());
            }
        }
    }
}
