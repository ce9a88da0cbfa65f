/*
 * Base class for product JSON converters that deserialize a product and then correct its units
 * when the IsKilowatt flag is explicitly false. ReadJson buffers the incoming object into a
 * JObject and fills a new instance through a sub-reader that carries the parent reader's settings.
 * It then checks the flag on the buffered JSON and hands the populated product to the subclass's
 * ConvertUnits.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace BravoMex.PV.Models
{
    public abstract class BugFixProductBaseConverter<T> : JsonConverter<T> where T : ProductsBase, new()
    {        
        /// <summary>
        /// Receives the freshly populated product and mutates it in place, at most once per read.
        /// </summary>
        public abstract void ConvertUnits(T product);        

        public override void WriteJson(JsonWriter writer, T value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
        
        public override T ReadJson(JsonReader reader, Type objectType, T existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A JSON null yields default(T), so ConvertUnits is never called with null.
            if (reader.TokenType == JsonToken.Null)
            {
                //returns > null <
                return default(T);
            }

            // Buffering the whole object lets the flag be read after population, wherever the flag
            // appears in the JSON.
            JObject jToken = JObject.Load(reader);

            T product = new T();

            var subReader = CreateSubReader(reader, jToken);

            //Load default properties  
            serializer.Populate(subReader, product);

            //Load special product properties
            bool? isKilowatt = jToken.Value<bool?>("IsKilowatt");

            // A missing or true IsKilowatt leaves the values as read; only an explicit false
            // converts them.
            if (isKilowatt != null && isKilowatt == false)
            {
                ConvertUnits(product);                               
            }

            return product;
        }

        private JsonReader CreateSubReader(JsonReader parentReader, JToken jToken)
        {
            var subReader = jToken.CreateReader();
            // Copies these settings so the buffered object parses numbers, dates and culture as
            // the outer reader would.
            subReader.Culture = parentReader.Culture;
            subReader.DateFormatString = parentReader.DateFormatString;
            subReader.DateParseHandling = parentReader.DateParseHandling;
            subReader.DateTimeZoneHandling = parentReader.DateTimeZoneHandling;
            subReader.FloatParseHandling = parentReader.FloatParseHandling;
            subReader.MaxDepth = parentReader.MaxDepth;
            subReader.SupportMultipleContent = parentReader.SupportMultipleContent;
            return subReader;
        }
    }
}
