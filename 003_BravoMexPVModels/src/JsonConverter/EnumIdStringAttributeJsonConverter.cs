/*
 * Serializes an enum as the id string found through EnumIdStringAttribute, and reads that string
 * back into the enum. The value -1 works as the marker for an unknown id.
 */
using Newtonsoft.Json;
using System;
using BravoMex.Infrastructure.Common.Enums;
using QuareTix.Common;
using BravoMex.Infrastructure.Resources.Manager;
using System.Reflection;

namespace BravoMex.PV.Models.JsonConverter;

public class EnumIdStringAttributeJsonConverter<T>: JsonConverter<T> where T: Enum
{
    public override void WriteJson(JsonWriter writer, T value, JsonSerializer serializer)
    {
        // A value whose integer form is -1 has no id string to write, so writing it fails instead
        // of producing output.
        if (value.ToInt() == -1)
        {
            throw new ArgumentException(string.Format(Strings.RS_InvalidEnumValue, -1));
        }
        writer.WriteValue(EnumIdStringAttribute.GetIdStringByEnumValue(value));
    }

    public override T ReadJson(JsonReader reader, Type objectType, T existingValue, bool hasExistingValue,
        JsonSerializer serializer)
    {
        if (reader.ValueType != typeof(string))
        {
            throw new ArgumentException(Strings.RS_InvalidDataType);
        }
        string idString = reader.Value as string;

        // An id string that is not recognized comes back as -1 and does not fail, so callers must
        // check for that value.
        try
        {
            return EnumIdStringAttribute.GetEnumValueByIdString<T>(idString);
        }
        catch (CustomAttributeFormatException)
        {
            //Unknown idString
            return (T)(object) -1;
        }
    }
}
