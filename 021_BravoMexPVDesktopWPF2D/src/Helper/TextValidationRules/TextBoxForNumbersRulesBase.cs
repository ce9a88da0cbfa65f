/*
 * Shared base for the number rules that builds their messages from FluentValidation's global
 * language manager, so text-box errors use the same localized templates as FluentValidation
 * validators.
 */
using FluentValidation;
using FluentValidation.Internal;
using FluentValidation.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Text;
using System.Windows.Controls;
using System.Windows.Data;

namespace BravoMex.PV.Main.MVVM.Helper.TextValidationRules
{
    public abstract class TextBoxForNumbersRulesBase : ValidationRule
    {
        /// <summary>
        /// Read on each use, so a language manager replaced in the global options is picked up by
        /// later messages.
        /// </summary>
        private static ILanguageManager LanguageManager => ValidatorOptions.Global.LanguageManager;

        protected string GetStringForNotEmptyError(BindingExpression bindingExpression)
        {
            var template = LanguageManager.GetString("NotEmptyValidator");
            var displayName = GetPropertyName(bindingExpression);

            string message = BuildMessage(template, displayName);

            return message;
        }

        protected string GetStringForInvalidFormatError(BindingExpression bindingExpression)
        {
            var template = LanguageManager.GetString("RegularExpressionValidator");
            var displayName = GetPropertyName(bindingExpression);

            string message = BuildMessage(template, displayName);

            return message;
        }

        /// <summary>
        /// Looks up the bound property on the source's runtime type and prefers its
        /// DisplayAttribute name: a property Power with [Display(Name = "Peak power")] yields "Peak
        /// power", without the attribute "Power".
        /// </summary>
        private static string GetPropertyName(BindingExpression bindingExpression)
        {
            Type resolvedSourceType = bindingExpression.ResolvedSource.GetType();
            PropertyInfo propertyInfo = resolvedSourceType.GetProperty(bindingExpression.ResolvedSourcePropertyName);
            // A property not found, no attribute, or an empty name all fall back to the raw
            // property name.
            string displayName = propertyInfo?.GetCustomAttribute<DisplayAttribute>(inherit: false)?.GetName();
            if (string.IsNullOrEmpty(displayName))
            {
                displayName = bindingExpression.ResolvedSourcePropertyName;
            }

            return displayName;
        }

        private static string BuildMessage(string template, string displayName)
        {
            // The formatter fills the {PropertyName} placeholder in the template with the display
            // name; a fresh formatter per call keeps placeholder values from carrying over between
            // messages.
            var formatter = new MessageFormatter();
            formatter.PlaceholderValues.Add("PropertyName", displayName);
            return formatter.BuildMessage(template);
        }
    }
}
