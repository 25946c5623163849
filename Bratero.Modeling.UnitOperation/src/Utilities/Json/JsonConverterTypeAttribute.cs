using System;
using Newtonsoft.Json;

namespace Bratero.Modeling.UnitOperation.Utilities.Json
{
    /// <summary>
    /// Names the <see cref="JsonConverter"/> that (de)serializes the marked property
    /// (Newtonsoft's own JsonConverterAttribute is sealed).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class JsonConverterTypeAttribute : Attribute
    {
        public JsonConverterTypeAttribute(Type converterType)
        {
            if (converterType == null)
                throw new ArgumentNullException(nameof(converterType));
            if (!typeof(JsonConverter).IsAssignableFrom(converterType))
                throw new ArgumentException(converterType.Name + " is not a JsonConverter.", nameof(converterType));
            ConverterType = converterType;
        }

        public Type ConverterType { get; }

        /// <summary>
        /// A new instance of the named converter.
        /// </summary>
        public JsonConverter CreateConverter()
        {
            return (JsonConverter)Activator.CreateInstance(ConverterType);
        }
    }
}
