using System;
using System.Reflection;

namespace Velrirel.Core
{
    public static class TypeExt
    {
        /// <summary>
        /// Get the default value for a particular type.
        /// </summary>
        /// <param name="type">The type whose default value to get.</param>
        /// <returns>The default value of the type.</returns>
        /// <remarks>
        /// Default values returned are:
        /// For value types, the equivalent of calling default(T) for the type.
        /// For reference types, null.
        /// </remarks>
        public static object DefaultValue(this Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (type.GetTypeInfo().IsValueType)
            {
                // Activator on a value type gives its zeroed instance, the same as default(T).
                return Activator.CreateInstance(type);
            }

            return null;
        }
    }
}
