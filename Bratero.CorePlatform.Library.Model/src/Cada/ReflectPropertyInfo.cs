/*
 * Builds an object from one data-record row by reflection. ReflectType creates a new TEntity and
 * visits each public instance property. For each property with exactly one DataFieldAttribute, it
 * reads the column named by that attribute. Properties without the attribute, and columns that are
 * null or DBNull, keep their default values.
 */
using System;
using System.Data;
using System.Reflection;

namespace Bratero.CorePlatform.Library.Model.Cada
{
    public class ReflectPropertyInfo
    {
        public static TEntity ReflectType<TEntity>(IDataRecord dataRecord)
             where TEntity : class, new()
        {
            TEntity returnEntity = new TEntity();          
            foreach (PropertyInfo propInfoObject in typeof(TEntity).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                Attributes.DataFieldAttribute[] attributes = propInfoObject.GetCustomAttributes(typeof(Attributes.DataFieldAttribute), false) as Attributes.DataFieldAttribute[];
                if (attributes != null && attributes.Length == 1)
                {
                    Attributes.DataFieldAttribute attribute = attributes[0];
                    //get db record value
                    object value = dataRecord[attribute.Name];
                    if (value != null && !Convert.IsDBNull(value))
                    {
                        // Convert.ChangeType cannot target a Nullable type, so the underlying type
                        // is used instead; for example, a long 3 read for the int? CurrentSimState
                        // becomes int 3.
                        Type type = Nullable.GetUnderlyingType(propInfoObject.PropertyType)
                        ?? propInfoObject.PropertyType;
                        object safeValue = value == null ? null : Convert.ChangeType(value, type);
                        //set value
                        propInfoObject.SetValue(returnEntity, safeValue, null);
                    }
                }
            }
            return returnEntity;
        }
    }
}
