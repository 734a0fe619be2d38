/*
 * Lets a JSON member typed List<T> take either an array or a single value. CanConvert claims only
 * the exact type List<T>, so a subclass or IList<T> member is not handled here. ReadJson chooses
 * by the current token, and WriteJson hands the list back to the serializer unchanged.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers
{
    /// <summary>
    /// Reads a JSON array into a List, or a lone object as a one-item List.
    /// </summary>
    public class SingleValueArrayConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(List<T>);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<T>>(reader);
            }
            // Any token that is neither null nor an array start lands here; an object such as
            // {"id":1} comes back as a one-item list.
            return new List<T> { serializer.Deserialize<T>(reader) };
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }
    }
}
