using System;
using System.Reflection;

namespace Velrirel.Core
{
    public static class PortableObjectExt
    {
        /// <summary>
        /// Gets the value of a property.
        /// </summary>
        /// <param name="obj">The object whose property to get the value from.</param>
        /// <param name="propertyName">Name of the property to get the value from.</param>
        /// <returns>The property value.</returns>
        public static object GetValue(this object obj, string propertyName)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }

            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            // A dotted path such as "A.B" is followed one property at a time from obj.
            foreach (string property in propertyName.Split('.'))
            {
                // Each segment must name a property present on the runtime type of the current
                // value, and each intermediate value must be non-null.
                obj = obj.GetType().GetRuntimeProperty(property).GetValue(obj, null);
            }

            return obj;
        }

        /// <summary>
        /// Gets the value of a property.
        /// </summary>
        /// <param name="obj">The object whose property to get the value from.</param>
        /// <param name="properties">Sorted array of properties to get the value from.</param>
        /// <returns>The property value.</returns>
        public static object GetValue(this object obj, PropertyInfo[] properties)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }

            if (properties == null)
            {
                throw new ArgumentNullException("properties");
            }

            foreach (PropertyInfo property in properties)
            {
                // A null intermediate ends the walk, and null is returned instead of an exception.
                if (obj == null)
                {
                    break;
                }

                obj = property.GetValue(obj, null);
            }

            return obj;
        }
    }
}
