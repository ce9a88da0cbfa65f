/*
 * Maps enum members to string ids set by EnumIdStringAttribute on each member, in both directions,
 * using reflection over the enum's fields. GetIdStringByEnumValue reads the attribute from the
 * member that the value names and requires a non-empty id. GetEnumValueByIdString scans the fields
 * and matches an attributed field by its id string and an unattributed field by its member name.
 */
using System;
using System.Linq;
using System.Reflection;

namespace BravoMex.Infrastructure.Common.Enums
{
    public class EnumIdStringAttribute : Attribute
    {
        readonly string _idString;

        public EnumIdStringAttribute(string idString)
        {
            this._idString = idString;
        }

        private string IdString => _idString;

        public static string GetIdStringByEnumValue<T>(T enumValue)
            where T : Enum
        {
            var fieldInfo = enumValue.GetType().GetMember(enumValue.GetType().GetEnumName(enumValue));
            var attrs = fieldInfo[0].GetCustomAttributes(typeof(EnumIdStringAttribute), false);
            // A missing attribute and an empty id string both throw
            // CustomAttributeFormatException, so callers never receive an empty id.
            if (!attrs.Any())
                throw new CustomAttributeFormatException("Bei der Typ-Deklaration unterstützte diesen Typ kein IdStringAttribute!");

            var idString = ((EnumIdStringAttribute)attrs[0]).IdString;
            if (String.IsNullOrEmpty(idString))
                throw new CustomAttributeFormatException("Unterstütztes IdStringAttribute-Attribut hat keine IdString!");

            return idString;
        }

        public static T GetEnumValueByIdString<T>(string idString)
        {
            if (!typeof(T).IsEnum)
                throw new ArgumentException("Type must be enum value!");

            var fields = typeof(T).GetFields();

            for (int i = 0; i < fields.Length; i++)
            {
                var field = fields[i]; // idString or name

                var customAttribute = Attribute.GetCustomAttribute(field, typeof(EnumIdStringAttribute));

                if (customAttribute != null)
                {
                    var enumIdAttribute = customAttribute as EnumIdStringAttribute;
                    // A field with the attribute matches only by its id string: for a member Alpha
                    // marked with id "A", "A" matches and "Alpha" does not. The first match in
                    // field order wins.
                    if (enumIdAttribute.IdString != idString)
                        continue;

                    return (T)field.GetValue(null);
                }

                if (field.Name == idString)
                    return (T)field.GetValue(null);
            }

            throw new CustomAttributeFormatException("The IdString was not found in the enum type " + idString + "!");
        }
    }
}
