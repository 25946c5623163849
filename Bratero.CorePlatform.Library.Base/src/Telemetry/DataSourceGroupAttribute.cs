using System;

namespace Bratero.CorePlatform.Library.Base.Telemetry
{
    /// <summary>
    /// Marks a DataSourceType member with how its values are collected (Automatic, Manual,
    /// Laboratory) and who owns the source (Customer, Bratero, External).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DataSourceGroupAttribute : Attribute
    {
        public DataSourceGroupAttribute(DataSourceGroups kind, DataSourceGroups owner)
        {
            Kind = kind;
            Owner = owner;
        }

        public DataSourceGroups Kind { get; }

        public DataSourceGroups Owner { get; }
    }
}
