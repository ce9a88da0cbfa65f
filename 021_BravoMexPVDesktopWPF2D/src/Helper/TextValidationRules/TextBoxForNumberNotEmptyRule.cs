/*
 * Checks that a bound text box is not empty and mirrors the outcome into the binding source's
 * error list, so the source records UI errors alongside WPF's own ValidationResult.
 */
using FluentValidation.Resources;
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.Helper.TextValidationRules
{
    public class TextBoxForNumberNotEmptyRule : TextBoxForNumbersRulesBase
    {
        /// <summary>
        /// Unsupported: the check needs the binding expression to find the source object and
        /// property name.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            throw new NotSupportedException();
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo, BindingExpressionBase owner)
        {
            string valueAsString = value as string;
            if (owner is BindingExpression bindingExpression)
            {
                if (bindingExpression.ResolvedSource is IUIElementErrors uiElementErrors)
                {
                    var prop = bindingExpression.ResolvedSourcePropertyName;
                    var stringFOrNotEmptyError = GetStringForNotEmptyError(bindingExpression);
                    // A non-string value becomes null and counts as empty like ""; the same
                    // message text is added on failure and removed on success.
                    if (string.IsNullOrEmpty(valueAsString))
                    {
                        uiElementErrors.AddErrorMessageForProperty(prop, stringFOrNotEmptyError);
                        return new ValidationResult(false, stringFOrNotEmptyError);
                    }
                    uiElementErrors.RemoveErrorMessageForProperty(prop, stringFOrNotEmptyError);
                }
            }
            // Also reached without any check when the owner is not a BindingExpression or its
            // source lacks IUIElementErrors.
            return ValidationResult.ValidResult;
        }
    }
}
