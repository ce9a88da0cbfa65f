/*
 * Writes a document-config Guid, then adds a TemplateType property worked out from that id.
 * Reading only parses the Guid string back.
 */
using Newtonsoft.Json;
using System;
using BravoMex.Infrastructure.Resources.Manager;

namespace BravoMex.PV.Models.JsonConverter;

public class ReportDocumentConfigIdJsonConverter: JsonConverter<Guid>
{
    public override void WriteJson(JsonWriter writer, Guid value, JsonSerializer serializer)
    {
        writer.WriteValue(value);
        // This writes a second property into the enclosing object after the id value, so the JSON
        // carries the derived template type next to the id.
        writer.WritePropertyName("TemplateType");
        writer.WriteValue(ReportDocumentConfigTypeHelper.GetTypeByDocumentConfigId(value).ToString());
    }

    public override Guid ReadJson(JsonReader reader, Type objectType, Guid existingValue, bool hasExistingValue,
        JsonSerializer serializer)
    {
        if (reader.ValueType != typeof(string))
        {
            throw new ArgumentException(Strings.RS_InvalidDataType);
        }

        // Throws FormatException if the string is not a valid Guid.
        return Guid.Parse(reader.Value as string);
    }
}
