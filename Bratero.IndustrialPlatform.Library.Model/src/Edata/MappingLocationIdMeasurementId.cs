/*
 * Holds a reading request keyed by mapping location ids and measurement key strings, with an
 * optional date window, units, culture and group. Both lists start empty, so an instance built
 * with the parameterless constructor has non-null collections.
 */
using Bratero.CorePlatform.Library.Base.Users;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    public class MappingLocationIdMeasurementId
    {
        #region properties
        /// <summary>
        /// All if no type assigned.
        /// </summary>
        public long SiteCpId { get; set; }

        /// <summary>
        /// Id of the mapping location (Required)
        /// </summary>
        public List<long> MappingLocationIds { get; set; } = new List<long>();

        /// <summary>
        /// Start date (Optional)
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// End date (Optional)
        /// </summary>
        public DateTime? EndDate { get; set; }

        public UnitsOfMeasureType? UnitsOfMeasureType { get; set; }

        public string? Culture { get; set; }

        public long? GroupCpId { get; set; }

        /// <summary>
        /// Newtonsoft.Json uses this attribute name, so the JSON name stays fixed even if the
        /// property is renamed.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MeasurementIdStuiTypeIdStuiIdSources")]
        public List<string> MeasurementIdStuiTypeIdStuiIdSources { get; set; } = new List<string>();
        #endregion


        public MappingLocationIdMeasurementId()
        {

        }

        /// <summary>
        /// The caller's lists are assigned by reference, so later changes to them show here, and a
        /// null argument replaces the empty default with null. SiteCpId is not set and stays zero.
        /// </summary>
        public MappingLocationIdMeasurementId(List<long> mappingLocationIds, List<string> measurementIdStuiTypeIdStuiIdSources, DateTime? startOn, DateTime? endBefore, UnitsOfMeasureType? uom, string culture, long? groupCpId)
        {
            MappingLocationIds = mappingLocationIds;
            MeasurementIdStuiTypeIdStuiIdSources = measurementIdStuiTypeIdStuiIdSources;
            StartDate = startOn;
            EndDate = endBefore;
            UnitsOfMeasureType = uom;
            Culture = culture;
            GroupCpId = groupCpId;
        }
    }
}
