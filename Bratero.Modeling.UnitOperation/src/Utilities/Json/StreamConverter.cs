/*
 * StreamConverter writes a stream as its id, its type name, the six state values and a
 * "Conventional" object of nonzero species fractions. Reading creates a new stream of the stored
 * type and replays each value it finds through SetData.
 */
using System;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bratero.Modeling.UnitOperation.Utilities.Json
{
    /// <summary>
    /// Writes a <see cref="Stream"/> as its id, type, state values and the mass fractions of its
    /// conventional species (the names and units of Stream.GetData/SetData), and reads it back.
    /// </summary>
    public class StreamConverter : JsonConverter
    {
        /// <summary>
        /// These are the state names passed to GetData and SetData, in the order they are written.
        /// </summary>
        private static readonly string[] STATE = { "MassRate", "Pressure", "Temperature", "pH", "VaporFraction", "SpecificEnthalpy" };

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Stream);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var stream = (Stream)value;
            if (stream == null)
            {
                writer.WriteNull();
                return;
            }

            var json = new JObject
            {
                ["Id"] = stream.Id,
                ["Type"] = stream.Type.ToString()
            };
            foreach (var name in STATE)
                json[name] = stream.GetData(name);

            var species = new JObject();
            foreach (var name in ConventionalSpecies.SPECIES)
            {
                var fraction = stream.GetData(name);
                // Zero fractions are left out. When read back, those species are not set and keep
                // the values a new Stream starts with.
                if (fraction != 0d)
                    species[name] = fraction;
            }
            json["Conventional"] = species;
            json.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            var json = JObject.Load(reader);
            // A missing Type gives the default StreamType. A name that StreamType does not contain
            // makes Enum.Parse throw.
            var type = json["Type"] != null ? (StreamType)Enum.Parse(typeof(StreamType), (string)json["Type"]) : default(StreamType);
            var stream = new Stream(type) { Id = (string)json["Id"] };
            foreach (var name in STATE)
            {
                // A missing state value is skipped, so the new stream keeps its initial value for
                // it.
                if (json[name] != null)
                    stream.SetData(name, (double)json[name]);
            }

            if (json["Conventional"] is JObject species)
            {
                // Every property under "Conventional" goes to SetData as written, without being
                // checked against ConventionalSpecies.SPECIES.
                foreach (var property in species.Properties())
                    stream.SetData(property.Name, (double)property.Value);
            }
            return stream;
        }
    }
}
