/*
 * Plain property bag with no logic that selects what a graph widget reads: a site, an asset
 * context point, a service type, context point type and subtype as strings, a measure with its
 * instance, a StartOn to EndBefore window and a ConversionUnit.
 */
using System;
using Bratero.CorePlatform.Library.Base.WaterServices;

namespace Bratero.IndustrialPlatform.Library.Model.SGI
{
    public class GraphWidgetInput
    {
        public long SiteId { get; set; }
        public long AssetContextPointId { get; set; }
        public ServiceType ServiceType { get; set; }
        public string ContextPointSubType { get; set; }
        public string ContextPointType { get; set; }
        /// <summary>
        /// An int here, while AverageCalcInput holds MeasureId as a long.
        /// </summary>
        public int MeasureId { get; set; }
        public int StuiId { get; set; }
        public int StuiTypeId { get; set; }
        public string IncomingInstance { get; set; }
        public DateTime StartOn { get; set; }
        public DateTime EndBefore { get; set; }
        public string ConversionUnit { get; set; }
    }
}
