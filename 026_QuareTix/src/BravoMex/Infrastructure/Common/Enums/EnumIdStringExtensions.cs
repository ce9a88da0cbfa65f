/*
 * Lets enum values and id strings be converted with method syntax by forwarding to
 * EnumIdStringAttribute.
 */
using System;

namespace BravoMex.Infrastructure.Common.Enums
{
    /// <summary>
    /// The id-string lookups of EnumIdStringAttribute as extension methods.
    /// </summary>
    public static class EnumIdStringExtensions
    {
        public static string GetIdStringByEnumValue<T>(this T enumValue)
            where T : Enum
        {
            return EnumIdStringAttribute.GetIdStringByEnumValue(enumValue);
        }

        /// <summary>
        /// There is no Enum constraint here, and the method extends every string, so any T reaches
        /// the attribute's lookup.
        /// </summary>
        public static T GetEnumValueByIdString<T>(this string idString)
        {
            return EnumIdStringAttribute.GetEnumValueByIdString<T>(idString);
        }
    }
}
