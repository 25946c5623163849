/*
 * Carries one context point's measurement together with the site and parent point it belongs to.
 * The full constructor flattens a row of values into these properties and wraps the measurement
 * fields in a nested ContextPointMeasurementResult.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.WaterSafetyNew
{
    public class SiteTestResultMany
    {
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public long SiteId { get; set; }
        public string SiteName { get; set; }
        public long ParentId { get; set; }
        public string ParentName { get; set; }
        public ContextPointType ParentType { get; set; }
        public string ParentSubType { get; set; }
        public Measurements.ContextPointMeasurementResult ContextPointMeasurementResult { get; set; }
        public string[] MeasurementResults { get; set; }
        public SiteTestResultMany()
        {

        }
        public SiteTestResultMany(long contextPointId, string contextPointName, long measurementId, string result, string unit, DateTime? date, int duration, long siteId, string siteName, long parentId, string parentName, int parentTypeId, string subType)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            SiteId = siteId;
            SiteName = siteName;
            ParentId = parentId;
            ParentName = parentName;
            // The integer is cast straight to ContextPointType without a range check, so an id
            // with no matching enum member is kept as that raw number.
            ParentType = (ContextPointType)parentTypeId;
            ParentSubType = subType;
            // Only the nested result receives measurementId, result, unit, date and duration;
            // MeasurementResults is left null by both constructors.
            ContextPointMeasurementResult= new Measurements.ContextPointMeasurementResult(contextPointId, measurementId, result, unit, date, duration);
        }
    }
}
