/*
 * Deserializes an XML string with XmlSerializer into an object of a runtime type or of a generic
 * T, reading through a StringReader that is disposed afterwards.
 */
namespace QuareTix.Common.Helper
{
    using System;
    using System.Xml.Serialization;
    using System.IO;

    public static class XmlExtension
    {
        public static Object XmlDeserializeFromString(this string objectData, Type type)
        {
            using (var reader = new StringReader(objectData))
            {
                var serializer = new XmlSerializer(type);
                // Malformed XML or XML that does not fit the type surfaces as an
                // InvalidOperationException from Deserialize.
                return serializer.Deserialize(reader);
            }
        }

        public static T XmlDeserializeFromString<T>(this string objectData)
        {
            // The generic form casts the result, so a root element that deserializes to another
            // type throws InvalidCastException.
            return (T)XmlDeserializeFromString(objectData, typeof(T));
        }
    }
}
