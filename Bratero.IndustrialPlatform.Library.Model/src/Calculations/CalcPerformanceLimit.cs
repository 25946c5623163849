/*
 * Carries the inputs for looking up one performance limit: account, parent and own sub-type, data
 * source group, asset, type masters, classification, measure, STUI ids, service type, document
 * level and control methods. It also carries the outcome: a PerformanceLimitResult or an
 * Exception, plus log text and a tag.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Base.WaterServices.Quality;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Calculations
{
    public class CalcPerformanceLimit
    {
        public long CorporateAccountCpId { get; set; }
        public string CpParentSubType { get; set; }
        public string CpSubType { get; set; }
        public string DataSourceGroup { get; set; }
        public long? AssetCpId { get; set; }
        public long? CpTypeMasterId { get; set; }
        public long? CpParentTypeMasterId { get; set; }
        public int? AssetClassificationId { get; set; }
        public int MeasureId { get; set; }
        public int? StuiTypeId { get; set; }
        public int? StuiId { get; set; }
        public double? Value { get; set; }
        public ServiceType ServiceType { get; set; }
        public ContextPointType DocumentLevel { get; set; }
        public string PhControlMethod { get; set; }
        public string BiocideFeedMethod { get; set; }

        public PerformanceLimitResult PerformanceLimitResult { get; set; }
        /// <summary>
        /// The class does not enforce that only one of PerformanceLimitResult and Exception is set,
        /// so callers must check both.
        /// </summary>
        public Exception Exception { get; set; }
        public string LogDescription { get; set; }
        public string Tag { get; set; }
    }
}
