/*
 * Lets XAML attach a ValidationRule to a TextBox; on each change the rule is appended to the
 * binding on the box's Text. Work waits for the Loaded event when the box is not loaded yet and is
 * skipped in the designer. Only bindings whose resolved source implements IUIElementErrors are
 * accepted; any other source throws.
 */
using BravoMex.PV.Models.ViewModels;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BravoMex.PV.Desktop.Helper
{
    /// <summary>
    /// Добавляет для элемента архитектурное требование к вводимым данным
    /// </summary>
    public class TextRuleAttachedDependencyProperty
    {
        /// <summary>
        /// Добавляет возможность забиндить ValidationRule к Text
        /// </summary>
        public static readonly DependencyProperty TextRuleProperty = DependencyProperty.RegisterAttached("TextRule", typeof(ValidationRule), typeof(TextRuleAttachedDependencyProperty), new FrameworkPropertyMetadata(null, ChangedCallback));

        /// <summary>
        /// Returns null when no rule was set, which is the metadata default.
        /// </summary>
        public static ValidationRule GetTextRule(DependencyObject d)
        {
            return (ValidationRule)d.GetValue(TextRuleProperty);
        }

        public static void SetTextRule(DependencyObject d, ValidationRule value)
        {
            // This setter accepts only a TextBox; any other target throws ArgumentException.
            if (d is TextBox)
                d.SetValue(TextRuleProperty, value);
            else
                throw new ArgumentException("Control must be a TextBox");
        }

        /// <summary>
        /// Добавляет <see cref="ValidationRule"/> на <see cref="TextBox"/>
        /// </summary>
        private static void ChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs o)
        {
            if (DesignerProperties.GetIsInDesignMode(d)) return;

            if (d is TextBox textBox)
            {
                // Before Loaded the binding may not be resolved, so the callback is replayed once
                // the box loads.
                if (!textBox.IsLoaded)
                {
                    // The handler starts as null so the lambda can refer to itself and
                    // unsubscribe, which makes the replay run once.
                    RoutedEventHandler handler = null;
                    handler = (s, args) =>
                    {
                        textBox.Loaded -= handler;
                        // The replay uses the captured arguments, so the rule added is the value
                        // from the original change.
                        ChangedCallback(d, o);
                    };
                    textBox.Loaded += handler;
                }
                else
                {
                    // This is null when Text has no binding, in which case no rule is added.
                    BindingExpression be = textBox.GetBindingExpression(TextBox.TextProperty);

                    if (be != null)
                    {
                        // Each change appends the new value and never removes an earlier rule, so
                        // setting the property twice leaves both rules on the binding.
                        if (be.ResolvedSource is IUIElementErrors)
                            be.ParentBinding.ValidationRules.Add((ValidationRule)o.NewValue);
                        else
                            throw new NotImplementedException("Binding object: " + be.ResolvedSource.GetType().Name + " not supported yet!");
                    } 
                }
            }
        }
    }
}
