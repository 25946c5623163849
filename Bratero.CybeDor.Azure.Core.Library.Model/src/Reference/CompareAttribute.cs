/*
 * Declares a marker attribute with no data or logic, usable only on properties.
 */
using System;


namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference
{
    [AttributeUsage(AttributeTargets.Property)]
    public class CompareAttribute : Attribute
    {
        public CompareAttribute()
            : base()
        {

        }
    }
}
