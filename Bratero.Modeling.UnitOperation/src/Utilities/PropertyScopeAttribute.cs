using System;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Where a parameter property applies; <see cref="None"/> marks a property that belongs to no
    /// particular scope.
    /// </summary>
    public enum PropertyScopeType
    {
        None = 0,
    }

    /// <summary>
    /// Marks a parameter property with its <see cref="PropertyScopeType"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PropertyScopeAttribute : Attribute
    {
        public PropertyScopeAttribute(PropertyScopeType scope)
        {
            Scope = scope;
        }

        public PropertyScopeType Scope { get; }
    }
}
