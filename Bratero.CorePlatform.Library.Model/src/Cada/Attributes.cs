/*
 * Defines DataFieldAttribute, which goes at most once on a property to name the data-record column
 * it maps from. ReflectPropertyInfo.ReflectType reads the attribute's Name to fetch that column's
 * value.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Cada
{
    //Class to hold the attributes across all CADA models
    public class Attributes
    {
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
        public sealed class DataFieldAttribute : Attribute
        {
            private readonly string _name;

            public DataFieldAttribute(string name)
            {
                _name = name;
            }
           
            public string Name
            {
                get { return _name; }
            }
        }
    }
}
