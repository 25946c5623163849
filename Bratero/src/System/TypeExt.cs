/*
 * Reflection helpers that read a property's StringLength limit and list the properties readable
 * through a public instance getter.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace System
{
    public static class TypeExt
    {

        public static int GetMaximumStringLength(this Type t, string propertyName)
        {
            // Returns -1 when the property has no StringLengthAttribute.
            var a = t.GetRuntimeProperty(propertyName).GetCustomAttribute<StringLengthAttribute>();
            if (a != null)
                return a.MaximumLength;
            return -1;
        }

        public static IEnumerable<PropertyInfo> GetPublicProperties(this Type t)
        {
            // Leaves out properties that have no getter or whose getter is static or not public.
            return t.GetRuntimeProperties().Where(x => x.GetMethod != null && !x.GetMethod.IsStatic && x.GetMethod.IsPublic);
        }
    }
}
