/*
 * Describes one measurement attached to a mapping location under a parent context point, with its
 * type and source ids. Display and resource names are carried alongside but are kept out of JSON.
 */
using Newtonsoft.Json;


namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    public class MappingLocationMeasurement
    {
        public long ParentCpId { get; set; }
        public string? ParentName { get; set; }
        public int ParentTypeId { get; set; }
        public long MappingLocationCpId { get; set; }
        public string? MappingLocationName { get; set; }
        public int MappingLocationTypeId { get; set; }
        public long MeasurementId { get; set; }
        public string? MeasurementName { get; set; }
        public short StuiTypeId { get; set; }
        public int StuiId { get; set; }
        public short MeasurementSourceId { get; set; }
        public string? MeasurementSourceName { get; set; }


        /// <summary>
        /// Members marked JsonIgnore from here on are left out when Newtonsoft.Json serializes the
        /// object; they are filled only through the constructor.
        /// </summary>
        [JsonIgnore]
        public string? MappingLocationResourceName { get; set; }

        [JsonIgnore]
        public string? DisplayName { get; set; }

        /// <summary>
        /// UseDisplayName is stored exactly as given; nothing in this class reads it or checks its
        /// range.
        /// </summary>
        [JsonIgnore]
        public int UseDisplayName { get; set; }
        [JsonIgnore]
        public string? DefaultMeasurementName { get; set; }

        [JsonIgnore]
        public string? MeasurementResourceName { get; set; }

        [JsonIgnore]
        public string? StuiName { get; set; }

        [JsonIgnore]
        public string? StuiResourceName { get; set; }

        /// <summary>
        /// Unlike the name fields above it, OriginType is serialized.
        /// </summary>
        public short OriginType { get; set; }


        /// <summary>
        /// Every argument is copied straight into the property of the same name, with no validation
        /// and no defaults. The parameters follow the property order, and because several
        /// neighbouring parameters share a type, arguments must be passed in exactly this order; a
        /// swap still compiles.
        /// </summary>
        public MappingLocationMeasurement(long parentCpId, string? parentName, int parentTypeId, long mappingLocationCpId, string? mappingLocationName, int mappingLocationTypeId, long measurementId, string? measurementName, short stuiTypeId, int stuiId, short measurementSourceId, string? measurementSourceName, string? mappingLocationResourceName, string? displayName, int useDisplayName, string? defaultMeasurementName, string? measurementResourceName, string? stuiName, string? stuiResourceName, short originType)
        {
            ParentCpId = parentCpId;
            ParentName = parentName;
            ParentTypeId = parentTypeId;
            MappingLocationCpId = mappingLocationCpId;
            MappingLocationName = mappingLocationName;
            MappingLocationTypeId = mappingLocationTypeId;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            MeasurementSourceId = measurementSourceId;
            MeasurementSourceName = measurementSourceName;

            MappingLocationResourceName = mappingLocationResourceName;
            DisplayName = displayName;
            UseDisplayName = useDisplayName;
            DefaultMeasurementName = defaultMeasurementName;
            MeasurementResourceName = measurementResourceName;
            StuiName = stuiName;
            StuiResourceName = stuiResourceName;

            OriginType = originType;
        }
    }
}
