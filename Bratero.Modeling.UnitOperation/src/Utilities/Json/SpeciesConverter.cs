/*
 * SpeciesConverter stores any species value as a two-property object, its short type name and its
 * mass fraction. Reading looks the name up among the concrete ISpecies types in the species
 * assembly and builds a new value from the stored fraction.
 */
using System;
using System.Linq;
using Bratero.Modeling.Species;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bratero.Modeling.UnitOperation.Utilities.Json
{
    /// <summary>
    /// Writes an <see cref="ISpecies"/> as its species type name and mass fraction, and reads it
    /// back through the species' (value, SpeciesSubunit) constructor.
    /// </summary>
    public class SpeciesConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(ISpecies).IsAssignableFrom(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var species = (ISpecies)value;
            if (species == null)
            {
                writer.WriteNull();
                return;
            }

            new JObject
            {
                // Only the short type name is written, so ReadJson can find only types that share
                // the assembly of ISpecies.
                ["Species"] = species.GetType().Name,
                ["MassFraction"] = species[SpeciesSubunit.MassFraction]
            }.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            var json = JObject.Load(reader);
            var name = (string)json["Species"];
            // Interfaces are excluded. If two types have the same short name, the first one found
            // is used.
            var type = typeof(ISpecies).Assembly.GetTypes()
                .FirstOrDefault(t => t.Name == name && typeof(ISpecies).IsAssignableFrom(t) && !t.IsInterface);
            if (type == null)
                throw new JsonSerializationException("Unknown species: " + name);

            // The found type needs a (double, SpeciesSubunit) constructor. The value is written
            // and read as a mass fraction, so the round trip does not depend on any other unit.
            return Activator.CreateInstance(type, (double)json["MassFraction"], SpeciesSubunit.MassFraction);
        }
    }
}
