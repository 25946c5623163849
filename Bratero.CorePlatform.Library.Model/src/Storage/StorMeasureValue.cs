/*
 * One stored measurement with its context. It holds the measure id and instance, a numeric or text
 * value, dates, site, asset and account ids, data source details and optional additional data.
 * IsScaled defaults to true, so a value counts as scaled unless a writer clears it.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using System;

namespace Bratero.CorePlatform.Library.Model.Storage
{
    public class StorMeasureValue
    {
        public Int64 cpId { get; set; }
        public String source { get; set; }
        public String ContextType { get; set; }
        public Int32 measureId { get; set; }
        public Int32 instance { get; set; }
        /// <summary>
        /// Nullable so a missing numeric value is told apart from zero.
        /// </summary>
        public Double? value { get; set; }
        public Boolean IsScaled { get; set; } = true;
        public String valueText { get; set; }
        public DateTime? measureDate { get; set; }
        public DateTime? earliestDate { get; set; }
        /// <summary>
        /// These three start null explicitly, the same as their default.
        /// </summary>
        public Int32? stuiTypeId { get; set; } = null;
        public Int32? stuiId { get; set; } = null;
        public Int64? dagId { get; set; } = null;
        public Int64 siteId { get; set; }
        public Int64? assetId { get; set; }
        public Int64 corporateAccountId { get; set; }
        public String dataSource { get; set; }
        public String contextSubType { get; set; }
        public String contextParentType { get; set; }
        public String contextParentSubType { get; set; }
        public Int64 dataSourceId { get; set; }
        public Int64 measurementInstanceId { get; set; }
        public Int32? sourceId { get; set; }
        public String sourceName { get; set; }

        public AdditionalData additionalData { get; set; }
    }
}
