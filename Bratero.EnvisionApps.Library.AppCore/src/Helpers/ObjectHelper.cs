using Newtonsoft.Json;

namespace Bratero.EnvisionApps.Library.AppCore.Helpers
{
    public static class ObjectHelper
    {
        /// <summary>
        /// Copy the object by value rather then reference using json serialization and deserialization
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static T CopyObject<T>(T instance)
        {
            // Deep copy limited to what Json.NET serializes. Members it skips come back with
            // default values.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(instance));
        }

        public static bool CompareObject<T>(T instance, T instanceToCompare)
        {
            var ob1 = JsonConvert.SerializeObject(instance);
            var ob2 = JsonConvert.SerializeObject(instanceToCompare);
            // Equal when the JSON text matches, so members Json.NET skips are ignored.
            return string.Equals(ob1, ob2);
        }
    }
}
