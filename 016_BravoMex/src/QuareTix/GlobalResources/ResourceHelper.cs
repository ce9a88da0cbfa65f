/*
 * Fetches resource strings by turning a lambda over the Resources class into a member name and
 * looking up that name in its ResourceManager. GetString passes the lambda to GetMemberExpression,
 * which unwraps its body down to a member access. The mail template is read straight from its
 * property.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel.Design;

using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.GlobalResources
{
    /// <summary>
    /// Класс-помощник с методами для работы
    /// с глобальными ресурсами проекта QuareTix.GlobalResources
    /// </summary>
    public class ResourceHelper
    {
        public static string GetString(Expression<Func<Resources, object>> expression)
        {
            var exp = GetMemberExpression(expression);
            // Only the member's name is used, so the property name must match the resource key.
            return Resources.ResourceManager.GetString(exp.Member.Name);
        }

        public static string GetMailGenericTemplate()
        {
            return Resources.MailGenericTemplate;
        }

        private static MemberExpression GetMemberExpression<T, TValue>(Expression<Func<T, TValue>> expression)
        {
            if (expression == null) return null;

            if (expression.Body is MemberExpression)
            {
                return (MemberExpression)expression.Body;
            }
            else if (expression.Body is UnaryExpression)
            {
                // A value-type property arrives wrapped in a conversion to object, so the member
                // access sits in the operand.
                var op = ((UnaryExpression)expression.Body).Operand;
                if (op is MemberExpression)
                    return (MemberExpression)op;
                else if (op is MethodCallExpression)
                {
                    // For a call such as r => r.X.ToString(), the member returned is the call's
                    // target, r.X.
                    var argument = ((MethodCallExpression)op).Object;
                    if (argument is MemberExpression) return (MemberExpression)argument;
                } 
            }
            else if (expression.Body is MethodCallExpression)
            {
                var target = ((MethodCallExpression)expression.Body).Object;
                if (target is MemberExpression) return (MemberExpression)target;
            }
            // Other shapes, such as constants or static calls whose target is null, yield null.
            return null;
        }
    }
}
