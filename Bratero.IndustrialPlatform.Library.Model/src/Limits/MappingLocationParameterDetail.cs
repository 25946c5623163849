/*
 * Describes one parameter at a mapping location: the measurement, the location's context point id,
 * type and name, and its Stui data as a list of StuiInfo.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
    using Base = Bratero.CorePlatform.Library.Model.Limits;
    public class MappingLocationParameterDetail
    {
        public long MeasurementId { get; set; }
        public string MeasurementName { get; set; }
        public string DisplayName { get; set; }
        public int MappingLocationCpTypeId { get; set; }
        public int MappingLocationCpSubTypeId { get; set; }
        public string MappingLocationName { get; set; }
        public long MappingLocationCPId { get; set; }
        public int? StuiTypeId { get; set; }
        public string SourceType { get; set; }
        public List<Base.StuiInfo> StuiInfo { get; set; }

        public MappingLocationParameterDetail() { }

        /// <summary>
        /// stuiId must not be null: the (long) cast on an empty int? throws
        /// InvalidOperationException. The result is a one-element StuiInfo list. The short?
        /// stuiTypeId widens to int?. DisplayName, MeasurementName and SourceType are not set here.
        /// </summary>
        public MappingLocationParameterDetail(long mappingLocationCPId, long measurementId, short? stuiTypeId, int? stuiId, string mappingLocationName, int mappingLocationTypeId, int mappingLocationSubTypeId)
        {
            MappingLocationCPId = mappingLocationCPId;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            StuiInfo = new List<Base.StuiInfo>() { new Base.StuiInfo() { StuiId = (long)stuiId } };
            MappingLocationName = mappingLocationName;
            MappingLocationCpTypeId = mappingLocationTypeId;
            MappingLocationCpSubTypeId = mappingLocationSubTypeId;
        }
    }
}
