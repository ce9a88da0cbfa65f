/*
 * Extends the not-empty check with a test that the text parses as a 32-bit int in the given
 * culture, recording or clearing a format message on the binding source.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.Helper.TextValidationRules
{
    public class TextBoxForNumbersIsIntegerRule : TextBoxForNumberNotEmptyRule
    {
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
                    // An empty value stops here with the not-empty result, so the format check
                    // only sees non-empty text.
                    ValidationResult result = base.Validate(value, cultureInfo, owner);
                    if (result != ValidationResult.ValidResult)
                    {
                        return result;
                    }

                    var prop = bindingExpression.ResolvedSourcePropertyName;
                    var strForErr = GetStringForInvalidFormatError(bindingExpression);

                    // NumberStyles.Integer accepts surrounding spaces and a leading sign only: "
                    // -12 " parses, while "1.0", "1e3" and "3000000000" (above int.MaxValue) fail.
                    bool isCorrect = int.TryParse(valueAsString, NumberStyles.Integer, cultureInfo,
                        out int parsedValue);
                    if (!isCorrect)
                    {
                        uiElementErrors.AddErrorMessageForProperty(prop, strForErr);
                        return new ValidationResult(false, strForErr);
                    }
                    // Removing the exact text that was added clears this property's format message
                    // once the value parses.
                    uiElementErrors.RemoveErrorMessageForProperty(prop, strForErr);
                }
            }
            return ValidationResult.ValidResult;
        }
    }
}
