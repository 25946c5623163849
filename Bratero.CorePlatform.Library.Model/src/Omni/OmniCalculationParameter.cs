/*
 * Describes one calculation parameter: its name, type, tag and key, the context point type and
 * subtype it binds to, an optional parent type and subtype, and the measurement, instance and Stui
 * identifiers that locate its data.
 */
namespace Bratero.CorePlatform.Library.Model.Omni
{
    public class OmniCalculationParameter
    {
        public string ParameterName { get; set; }
        public string Type { get; set; }
        public string Tag { get; set; }
        public long? ParentContextpointType { get; set; }
        public long? ParentContextPointSubtype { get; set; }
        public long ContextPointType { get; set; }
        public long ContextpointsubType { get; set; }
        public string ContextpointTypeName { get; set; }
        public int MeasurementId { get; set; }
        public int InstanceId { get; set; }
        public int? StuiId { get; set; }
        public int? StuiTypeId { get; set; }
        public string Key { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// Nullable int rather than bool, so null is a third state apart from any numeric value.
        /// </summary>
        public int? IsRequired { get; set; }
        public string CategoryType { get; set; }
        public string ParentContextpointTypeName { get; set; }
        public string OmniNotificationName { get; set; }
        /// <summary>
        /// Is3DVisible and DisplayName default to false and null when the object is created without
        /// them.
        /// </summary>
        public bool Is3DVisible { get; set;}
        public string DisplayName { get; set;}
    }
}
