/*
 * Turns the text of an XML attribute or child element into a typed value, and returns the given
 * default only when that node is absent. Enums are looked up by their id string through
 * EnumIdStringAttribute. Guids go through TryParse, and every other type goes through
 * Convert.ChangeType with the invariant culture.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

using BravoMex.Infrastructure.Common.Enums;
using QuareTix.Common;
using System.Diagnostics.CodeAnalysis;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    class AlsavexXmlReader
    {
        #region read attributes


        public static T ReadAttribute<T>(XElement xElement, string attributeName, T defaultValue)
        {
            XAttribute attr = xElement.Attribute(attributeName);
            if (attr != null)
            {
                if (typeof(T).IsEnum)
                {
                    return EnumIdStringAttribute.GetEnumValueByIdString<T>(attr.Value);
                }
                if (typeof(T) == typeof(Guid))
                {
                    Guid guidOutput;
                    // A malformed Guid leaves guidOutput as Guid.Empty, so an attribute that is
                    // present but cannot be parsed yields Guid.Empty rather than defaultValue.
                    Guid.TryParse(attr.Value.ToString(), out guidOutput);
                    return (T)Convert.ChangeType(guidOutput, typeof(T), CultureInfo.InvariantCulture);
                }
                return (T)Convert.ChangeType(attr.Value, typeof(T), CultureInfo.InvariantCulture);
            }
            return defaultValue;

        }

        public static T ReadElementValue<T>(System.Xml.Linq.XElement xElement, string elementName, T defaultValue)
        {
            XElement elem = xElement.Element(elementName);
            if (elem != null)
            {
                if (typeof(T).IsEnum)
                {
                    return EnumIdStringAttribute.GetEnumValueByIdString<T>(elem.Value);
                }

                // Unlike ReadAttribute, there is no Guid branch here; the invariant culture means
                // text such as 1.5 is read the same way under any locale.
                return (T)Convert.ChangeType(elem.Value, typeof(T), CultureInfo.InvariantCulture);
            }
            return defaultValue;
        }
        #endregion
    }
}
