/*
 * Provides a TextRule attached property for TextBoxes, which adds a ValidationRule to the binding
 * on the box's Text property. Setting the value triggers the change callback. If the box is not
 * loaded yet, the callback defers itself to the Loaded event with the same arguments. Once the box
 * is loaded, the rule is added only if Text is bound, and the bound source must implement
 * IUIElementErrors.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WPF2D.Helper
{
    public class TextRuleAttachedDependencyProperty
    {
		public static readonly DependencyProperty TextRuleProperty = DependencyProperty.RegisterAttached("TextRule", typeof(ValidationRule), typeof(TextRuleAttachedDependencyProperty), new FrameworkPropertyMetadata(null, TextRulePropertyChanged));

		public static ValidationRule GetTextRule(DependencyObject d)
		{
			return (ValidationRule)d.GetValue(TextRuleProperty);
		}

		public static void SetTextRule(DependencyObject d, ValidationRule value)
		{
            // The setter accepts only TextBox targets and throws for any other element.
            if (d is TextBox) d.SetValue(TextRuleProperty, value);
			else throw new ArgumentException("must be TextBox");
		}

		private static void TextRulePropertyChanged(
		  DependencyObject source, DependencyPropertyChangedEventArgs e)
		{
			// In the designer nothing is attached, so design-time previews do not hit the binding
			// checks.
			if (DesignerProperties.GetIsInDesignMode(source))
				return;

            if (source is TextBox textBox)
            {
                if (textBox.IsLoaded == false)
                {
                    RoutedEventHandler rh = null;
                    // This is a one-shot handler that unsubscribes itself before running again.
                    // That prevents a second run if Loaded fires more than once.
                    rh = new RoutedEventHandler(delegate (object s, RoutedEventArgs ev)
                    {
                        textBox.Loaded -= rh;
                        TextRulePropertyChanged(source, e);
                    });

                    textBox.Loaded += rh;
                }
                else
                {
                    BindingExpression be = textBox.GetBindingExpression(TextBox.TextProperty);
                    // If the Text property has no binding, the rule is quietly not attached.
                    if (be != null)
                    {
                        if(be.ResolvedSource is IUIElementErrors == false)
                            throw new NotImplementedException("resolvedsource type of: "+be.ResolvedSource.GetType().Name+" for validation of messages is not implemented <BravoMex.PV.Models.ViewModels.IUIElementErrors>.");

                        // Each change adds the new rule to the shared Binding object. Rules added
                        // by earlier changes are not removed.
                        be.ParentBinding.ValidationRules.Add((ValidationRule)e.NewValue);
                    }
                }
            }
		}
	}

}
