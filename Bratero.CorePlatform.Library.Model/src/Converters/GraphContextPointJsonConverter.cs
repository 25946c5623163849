/*
 * A Newtonsoft.Json converter that reads a JSON array into a List of IContextPoint, building each
 * element as the concrete Graph ContextPoint. On write it passes the value straight back to the
 * serializer.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bratero.CorePlatform.Library.Model.Converters
{
    public class GraphContextPointJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            try
            {
                // Fails if the current token is not an array; the catch below turns that into a
                // null result.
                JArray items = JArray.Load(reader);
                List<IContextPoint>? result = new List<IContextPoint>();
                // Each element is cast to JObject, so a JSON null or a scalar in the array throws,
                // and the whole read then returns null instead of a partial list.
                foreach (JObject? item in items)
                {
                    result.Add(item.ToObject<Bratero.CorePlatform.Library.Model.Graph.ContextPoint>()!);
                }

                return result;
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Accepts every type, so the values it handles depend on where it is attached.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return true;
        }
    }
}
