/*
 * Round-trips a MemoryStream through JSON as a byte array, and turns such JSON into a map marker
 * icon. ToBitmapDescriptor deserializes with this converter, so ReadJson rebuilds the stream, and
 * then hands that stream to BitmapDescriptorFactory under the given bundle name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Newtonsoft.Json;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Converters
{
    [ExcludeFromCodeCoverage]
    public class MemoryStreamJsonConverter : JsonConverter
    {
        public static BitmapDescriptor ToBitmapDescriptor(string bundleName, string json)
                => BitmapDescriptorFactory.FromStream(new StreamReader(JsonConvert.DeserializeObject<MemoryStream>(json, new MemoryStreamJsonConverter())).BaseStream,
                                                      bundleName);

        public override bool CanConvert(Type objectType)
            => typeof(MemoryStream).IsAssignableFrom(objectType);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var storedValue = serializer.Deserialize<byte[]>(reader);
            // A null byte array gives an empty stream instead of null.
            return storedValue != null ? new MemoryStream(storedValue) : new MemoryStream();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // ToArray copies the whole buffer whatever the stream's Position is, so all the
            // written bytes are kept even after the stream has been read.
            var data = ((MemoryStream)value).ToArray();
            serializer.Serialize(writer, data);
        }
    }
}
