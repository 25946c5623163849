using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.UnitConversion;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Returned by the calling method that includes the dimensional sub-unit details.
    /// </summary>
    public class ContextPointMeasurementData
    {
        /// <summary>
        /// Identifies one context point and measurement, plus its unit details, for limit lookups.
        /// </summary>
        public long ContextPointId { get; set; }

        public int ContextPointSubTypeId { get; set; }

        public long MeasurementId { get; set; }

        public int? StuiId { get; set; }

        public short? StuiTypeId { get; set; }

        public IndicatorType IndicatorTypeId { get; set; }

        /// <summary>
        /// Used in limit Management to by Pass the IsUserSpecific
        /// When true, limits that are not current user's are ignored like in case of dashboard limits widget
        /// When false, limits that are not current user or user's that are not a part of the partner are ignored. like in case of all other limits widgets 
        /// </summary>
        public bool IsUserSpecific { get; set; }

        /// <summary>
        /// List of dimensional sub units to be returned
        /// </summary>
        public List<DimensionalSubUnit> DimensionalSubUnit { get; set; }
    }
}
