/*
 * Checks at run time that a control's DataContext is exactly a given type and throws when it is
 * not, so a view that lacks its expected view model assignment fails loudly. The type is set from
 * XAML. The change callback hooks Loaded and DataContextChanged, and both run the same comparison
 * against the newly set type.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BravoMex.PV.WpfGUI.Behavior
{
    public class DataContextHelper
    {
        public static readonly DependencyProperty EnsureTypeProperty = DependencyProperty.RegisterAttached(
            "EnsureType",
            typeof(Type),
            typeof(DataContextHelper),
            new PropertyMetadata(EnsureTypeProperty_OnPropertyChanged));

        public static Type GetEnsureType(DependencyObject obj)
        {
            return (Type)obj.GetValue(EnsureTypeProperty);
        }

        public static void SetEnsureType(DependencyObject obj, Type value)
        {
            // Calling this setter from code always throws, with a message that points to the
            // {x:Type} markup form.
            throw new Exception("Please use : Behavior = \"{x:Type TypeName:VmOrViewModel}\"");
        }

        /// <summary>
        ///     If the DataContext doesn't match the required type, a missing DataContext assignment is assumed in the view
        /// </summary>
        private static void EnsureTypeProperty_OnPropertyChanged(DependencyObject d,
                                                                 DependencyPropertyChangedEventArgs e)
        {
            // Only Control instances are hooked; other elements that carry the property get no
            // check.
            if (d is Control ctrl)
            {
                // The lambdas capture e, so each check compares against the type from this
                // particular change. Every change adds another pair of handlers.
                ctrl.Loaded += (sender, args) =>
                {
                    AssertDataContext(ctrl.DataContext, (Type)e.NewValue);
                };
                ctrl.DataContextChanged += (sender, args) => { AssertDataContext(ctrl.DataContext, (Type)e.NewValue); };
            }
        }

        private static void AssertDataContext(object dataContext, Type targetType)
        {
            if (dataContext != null)
            {
                Type dataContextType = dataContext.GetType();
                Type requiredType    = targetType;

                // The check is exact type equality, so a subclass of the required type also
                // throws. A null DataContext always passes.
                if (dataContextType != requiredType)
                {
                    throw new ArgumentException("The DataContext is of type " + requiredType.Name +
                                                ", but a type of " + dataContextType.Name);
                }
            }
        }
    }
}
