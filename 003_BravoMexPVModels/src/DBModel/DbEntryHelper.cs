/*
 * Looks up a public property of the given type by name and returns the name from its
 * DisplayAttribute, or the raw property name when the property or the attribute is missing.
 */
using System;
using System.Reflection;

namespace BravoMex.PV.Models.DBModel
{
    public class DbEntryHelper
    {
        public static string GetPropertyDisplayName(Type type, string propertyName)
        {
            var displayName = propertyName;

            var propertyInfo = type.GetProperty(propertyName);
            if (propertyInfo != null)
            {
                var name = propertyInfo.GetCustomAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>(false)?.GetName();
                if (name != null)
                {
                    displayName = name;
                }
            }

            return displayName;
        }
    }
}
