/*
 * Stores an image in JSON as a base64 string through XmlHelper, and rebuilds the image from that
 * string on read.
 */
using System;
using System.Drawing;
using QuareTix.Common;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Manager;

namespace BravoMex.PV.Models.JsonConverter;

public class ImageJsonConverter<T>: JsonConverter<T> where T: Image
{
    public override void WriteJson(JsonWriter writer, T value, JsonSerializer serializer)
    {
        XmlHelper xmlHelper = new XmlHelper();
        writer.WriteValue(xmlHelper.ImageToBase64(value));
    }

    public override T ReadJson(JsonReader reader, Type objectType, T existingValue, bool hasExistingValue,
        JsonSerializer serializer)
    {
        // A JSON null token has no value type, so it maps to a null image and no error is raised.
        if (reader.ValueType == null)
        {
            return null;
        }
        if (reader.ValueType != typeof(string))
        {
            throw new ArgumentException(Strings.RS_InvalidDataType);
        }
        var base64Image = reader.Value as string;
        var xmlHelper = new XmlHelper();
        var image = xmlHelper.Base64ToImage(base64Image);
        // The image is cast through object to T, so the cast fails if the decoded image is not a
        // T.
        return (T)(object)image;
    }
}
