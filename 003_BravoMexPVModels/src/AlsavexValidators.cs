using FluentValidation;
using FluentValidation.Internal;
using FluentValidation.Validators;
using System;
using System.Linq.Expressions;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.DBModel;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Comparison rules that behave like the matching FluentValidation rules and only change the
    /// error text to name both compared fields by display name.
    /// </summary>
    public static class AlsavexValidators
    {
        /// <summary>
        /// LessThan-Validator mit einem Vergleichswert für den Vergleich.
        /// struct, Interface, Basisklassen
        /// 
        /// <para>
        /// Vorteil: Es wird auch der Name des zu vergleichenden Property angegeben. Name sollte auch für den Anwender verständlich sein!
        /// <br/>
        /// Nachteil: Die Expression muss exakt einmal nur ein Property angeben <code>u => u.Name.Length</code>  <code>p => p.Price.Value</code> sind <b>nicht</b> zulässig.
        /// </para>
        /// 
        /// <para>
        /// a.RuleFor(d => d.Value2).AlsavexLessThan(d => d.Value1).WithMessage("Value 2 has to be smaller than Value 1");
        /// </para> 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="ruleBuilder"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static IRuleBuilderOptions<T, TProperty> AlsavexLessThan<T, TProperty>(this IRuleBuilder<T, TProperty> ruleBuilder, Expression<Func<T, TProperty>> expression) where TProperty : IComparable, IComparable<TProperty>
        {
            // The caller's expression is both the compared value and, captured below, the source
            // of the compared field's name.
            return ruleBuilder.LessThan(expression).Configure(c =>
            {
                // The builder runs each time the rule fails, not when it is configured, so the
                // resource text follows the culture current at validation time.
                c.MessageBuilder =
                    (context =>
                    {
                        // Only a lambda whose body is a single member access names a field. A
                        // method call, a constant, or the conversion the compiler inserts when the
                        // property type differs from TProperty gets the default message.
                        if (expression.Body is MemberExpression field)
	                    {
                            // Falls back when the running validator is not the one LessThan
                            // created.
                            if (context.PropertyValidator is LessThanValidator<T, TProperty> validator)
                            {
                                // The display name is looked up on the type that declares the
                                // member, which can be a base class of T rather than T itself.
                                var fieldName = DbEntryHelper.GetPropertyDisplayName(field.Member.DeclaringType, field.Member.Name);
                                // A null or empty display name keeps the library's default text,
                                // so the message never shows a blank field name.
                                if (!String.IsNullOrEmpty(fieldName))
                                {
                                    // {0} is the display name of the validated property and {1}
                                    // that of the compared one. The resource may use no higher
                                    // index, or string.Format throws FormatException.
                                    return string.Format(Resources.RS_XMussKleinerSeinAlsY, context.DisplayName, fieldName);
                                }
                            }
	                    }

                        // Also reached for lambdas that are not a plain member access. Text set
                        // with WithMessage only appears through this call.
                        return context.GetDefaultMessage();
                    });
                    
            });
        }

        /// <summary>
        /// LessThanOrEqualTo-Validator mit einem Vergleichswert für den Vergleich.
        /// struct, Interface, Basisklassen
        /// 
        /// <para>
        /// Vorteil: Es wird auch der Name des zu vergleichenden Property angegeben. Name sollte auch für den Anwender verständlich sein!
        /// <br/>
        /// Nachteil: Die Expression muss exakt einmal nur ein Property angeben <code>u => u.Name.Length</code>  <code>p => p.Price.Value</code> sind <b>nicht</b> zulässig.
        /// </para>
        /// 
        /// <para>
        /// a.RuleFor(d => d.Value2).AlsavexLessThanOrEqualTo(d => d.Value1).WithMessage("Value 2 has to be smaller or equal Value 1");
        /// </para> 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="ruleBuilder"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static IRuleBuilderOptions<T, TProperty> AlsavexLessThanOrEqualTo<T, TProperty>(this IRuleBuilder<T, TProperty> ruleBuilder, Expression<Func<T, TProperty>> expression) where TProperty : IComparable, IComparable<TProperty>
        {
            return ruleBuilder.LessThanOrEqualTo(expression).Configure(c =>
            {
                c.MessageBuilder =
                (context =>
                {
                    // Same rule as in AlsavexLessThan: only a plain member access yields a field
                    // name.
                    if (expression.Body is MemberExpression field)
	                {
                        if (context.PropertyValidator is LessThanOrEqualValidator<T, TProperty> validator)
                        {
                            var fieldName = DbEntryHelper.GetPropertyDisplayName(field.Member.DeclaringType, field.Member.Name);
                            if (!String.IsNullOrEmpty(fieldName))
                            {
                                // Placeholders as in AlsavexLessThan: {0} validated field, {1}
                                // compared field.
                                return string.Format(Resources.RS_XMussKleinerOderGleichYSein, context.DisplayName, fieldName);
                            }
                        }
	                }

                    return context.GetDefaultMessage();
                });
            });
        }

        /// <summary>
        /// GreaterThan-Validator mit einem Vergleichswert für den Vergleich.
        /// struct, Interface, Basisklassen
        /// 
        /// <para>
        /// Vorteil: Es wird auch der Name des zu vergleichenden Property angegeben. Name sollte auch für den Anwender verständlich sein!
        /// <br />
        /// Nachteil: Die Expression muss exakt einmal nur ein Property angeben <code>u => u.Name.Length</code>  <code>p => p.Price.Value</code> sind <b>nicht</b> zulässig.
        /// </para>
        /// 
        /// <para>
        /// a.RuleFor(d => d.Value2).AlsavexGreaterThan(d => d.Value1).WithMessage("Value 2 has to be greater than Value 1");
        /// </para>
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="ruleBuilder"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static IRuleBuilderOptions<T, TProperty> AlsavexGreaterThan<T, TProperty>(this IRuleBuilder<T, TProperty> ruleBuilder, Expression<Func<T, TProperty>> expression) where TProperty : IComparable, IComparable<TProperty>
        {
            return ruleBuilder.GreaterThan(expression).Configure(c =>
            {
                c.MessageBuilder =
                    (context =>
                    {
                        // Same rule as in AlsavexLessThan: only a plain member access yields a
                        // field name.
                        if (expression.Body is MemberExpression field)
	                    {
                            if (context.PropertyValidator is GreaterThanValidator<T, TProperty> validator)
                            {
                                var fieldName = DbEntryHelper.GetPropertyDisplayName(field.Member.DeclaringType, field.Member.Name);
                                if (!String.IsNullOrEmpty(fieldName))
                                {
                                    // Placeholders as in AlsavexLessThan: {0} validated field, {1}
                                    // compared field.
                                    return string.Format(Resources.RS_XMussGroesserSeinAlsY, context.DisplayName, fieldName);
                                }
                            }
	                    }

                        return context.GetDefaultMessage();
                    });
            });
        }

        /// <summary>
        /// GreaterThanOrEqualTo-Validator mit einem Vergleichswert für den Vergleich.
        /// struct, Interface, Basisklassen
        /// 
        /// <para>
        /// Vorteil: Es wird auch der Name des zu vergleichenden Property angegeben. Name sollte auch für den Anwender verständlich sein!
        /// <br />
        /// Nachteil: Die Expression muss exakt einmal nur ein Property angeben <code>u => u.Name.Length</code>  <code>p => p.Price.Value</code> sind <b>nicht</b> zulässig.
        /// </para>
        /// 
        /// <para>
        /// a.RuleFor(d => d.Value2).AlsavexGreaterThanOrEqualTo(d => d.Value1).WithMessage("Value 2 has to be greater or equal Value 1");
        /// </para>
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="ruleBuilder"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static IRuleBuilderOptions<T, TProperty> AlsavexGreaterThanOrEqualTo<T, TProperty>(this IRuleBuilder<T, TProperty> ruleBuilder, Expression<Func<T, TProperty>> expression) where TProperty : IComparable, IComparable<TProperty>
        {
            return ruleBuilder.GreaterThanOrEqualTo(expression).Configure(c =>
            {
                c.MessageBuilder =
                (context =>
                {
                    // Same rule as in AlsavexLessThan: only a plain member access yields a field
                    // name.
                    if (expression.Body is MemberExpression field)
	                {
                        if (context.PropertyValidator is GreaterThanOrEqualValidator<T, TProperty> validator)
                        {
                            var fieldName = DbEntryHelper.GetPropertyDisplayName(field.Member.DeclaringType, field.Member.Name);
                            if (!String.IsNullOrEmpty(fieldName))
                            {
                                // Placeholders as in AlsavexLessThan: {0} validated field, {1}
                                // compared field.
                                return string.Format(Resources.RS_XMussGroesserOderGleichYSein, context.DisplayName, fieldName);
                            }
                        }
	                }

                    return context.GetDefaultMessage();
                });
            });
        }
    }



}
