/*
 * Extends the not-empty check with a test that the text parses as a double in the given culture,
 * recording or clearing a format message on the binding source the same way.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.Helper.TextValidationRules
{
    public class TextBoxForNumbersIsDoubleRule : TextBoxForNumberNotEmptyRule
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
                    // The not-empty check runs first, and an empty box returns its result here, so
                    // only one message is reported and no parse is tried.
                    ValidationResult result = base.Validate(value, cultureInfo, owner);
                    if (result != ValidationResult.ValidResult)
                    {
                        return result;
                    }

                    var prop = bindingExpression.ResolvedSourcePropertyName;
                    var strForErr = GetStringForInvalidFormatError(bindingExpression);

                    // NumberStyles.Float allows surrounding spaces, a leading sign, a decimal
                    // point and an exponent but no group separators: with a German culture "1,5e3"
                    // parses as 1500 while "1.5" fails.
                    bool isCorrect = double.TryParse(valueAsString, NumberStyles.Float, cultureInfo,
                        out double parsedValue);
                    if (!isCorrect)
                    {
                        uiElementErrors.AddErrorMessageForProperty(prop, strForErr);
                        return new ValidationResult(false, strForErr);
                    }
                    uiElementErrors.RemoveErrorMessageForProperty(prop, strForErr);
                }
            }

            return ValidationResult.ValidResult;
        }
    }
}
