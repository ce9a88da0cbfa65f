/*
 * Checks that a Control's DataContext has exactly a required type. Setting EnsureType on a Control
 * hooks its Loaded and DataContextChanged events, and each time either fires, the current
 * DataContext type is compared with the required one; a mismatch throws ArgumentException naming
 * both types.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BravoMex.PV.Desktop.WPF2D.Behavior
{
    public class DataContextHelper
    {
        public static readonly DependencyProperty EnsureTypeProperty = DependencyProperty.RegisterAttached("EnsureType", typeof(Type), typeof(DataContextHelper), new PropertyMetadata(OnEnsureTypeChanged));

        public static Type GetEnsureType(DependencyObject obj)
        {
            return (Type)obj.GetValue(EnsureTypeProperty);
        }

        public static void SetEnsureType(DependencyObject obj, Type value)
        {
            throw new Exception();
        }

        /// <summary>
        /// The lambdas capture e.NewValue, so each check uses the type that was set when it was
        /// added. Elements that are not Controls are ignored.
        /// </summary>
        private static void OnEnsureTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is Control control)
            {
                control.Loaded += (_, _) => EnsureType(control.DataContext, (Type)e.NewValue);
                control.DataContextChanged += (_, _) => EnsureType(control.DataContext, (Type)e.NewValue);
            }
        }

        private static void EnsureType(object currentDataContext, Type newType)
        {
            if (currentDataContext == null)
            {
                return;
            }

            var currentDataTypeName = currentDataContext.GetType();
            var newDataTypeName = newType;

            // Exact runtime types are compared, so expecting type A while the DataContext is a
            // subclass B of A throws.
            if (currentDataTypeName != newDataTypeName)
            {
                throw new ArgumentException("Неверная модель данных. Ожидается: " + newDataTypeName.Name + ", а установлен: " + currentDataTypeName.Name);
            }
        }
    }
}
