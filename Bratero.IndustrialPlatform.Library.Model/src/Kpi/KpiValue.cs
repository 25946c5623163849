/*
 * Extends KpiValueEntity with display fields: a StatusColor, the latest reading and its time,
 * limits, a sub-type, and port and data source details. Each of the four constructors forwards to
 * a base overload. Two of them derive Status through GetStatus, one also picks a sub-type, and one
 * maps a numeric data source code to a one-letter type.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Entity.Aggregation;
using Bratero.IndustrialPlatform.Library.Model.Common;

namespace Bratero.IndustrialPlatform.Library.Model.Kpi
{
    public class KpiValue : KpiValueEntity
    {
        public StatusColor Status { get; set; }

        public double? LatestReading { get; set; }

        public DateTime? LatestReadingTime { get; set; }

        public double? LowerLimit { get; set; }

        public double? HigherLimit { get; set; }

        public ContextPointCommonSubType? ContextPointSubType { get; set; }

        public string PortName { get; set; }

        public long AssetContextPointId { get; set; }

        public long DatasourceContextPointId { get; set; }

        public string DataSourceType { get; set; }

        public string LastReadingStatus { get; set; }

        public KpiValue()
        {
        }

        /// <summary>
        /// Sets only base fields. Status, ContextPointSubType, PortName and DataSourceType keep
        /// their defaults.
        /// </summary>
        public KpiValue(long kpiId, int kpiTypeId, int sortOrder, int systemSubTypeId, int systemTypeId, int assetSubTypeId, bool isKpiSelectedFromAdmin)
            : base(kpiId, kpiTypeId, sortOrder, systemSubTypeId, systemTypeId, assetSubTypeId, isKpiSelectedFromAdmin)
        {
        }

        public KpiValue(long kpiId, string kpiDisplayName, long measurementId, int stuiId, short stuiTypeId, int kpiTypeId, int? assetSubTypeId, int? systemSubTypeId, double? percentage)
            : base(kpiId, kpiDisplayName, measurementId, stuiId, stuiTypeId, kpiTypeId, assetSubTypeId, systemSubTypeId, percentage)
        {
            Status = GetStatus(percentage);
            // Uses the asset subtype unless it is null or 0, and otherwise falls back to the
            // system subtype, which may itself be null. Example: asset 3 with system 5 gives 3;
            // asset 0 or null with system 5 gives 5. The casts do not check for a defined enum
            // member.
            ContextPointSubType = (assetSubTypeId ?? 0) == 0 ? (ContextPointCommonSubType?)systemSubTypeId : (ContextPointCommonSubType?)assetSubTypeId;
        }

        public KpiValue(long kpiId, string kpiDisplayName, long measurementId, int stuiId, short stuiTypeId, int kpiTypeId, double? performance, double? average, double? firstValue, double? latestValue, double? changeInPercentage)
            : base(kpiId, kpiDisplayName, measurementId, stuiId, stuiTypeId, kpiTypeId, performance, average, firstValue, latestValue, changeInPercentage)
        {
            Status = GetStatus(performance);
        }

        public KpiValue(long kpiId, int kpiTypeId, int sortOrder, int systemSubTypeId, int systemTypeId, int assetSubTypeId, bool isKpiSelectedFromAdmin, int portSubTypeId, string portName, int dataSource)
            : base(kpiId, kpiTypeId, sortOrder, systemSubTypeId, systemTypeId, assetSubTypeId, isKpiSelectedFromAdmin)
        {
            // PortSubTypeId and DataSource are inherited members, since this class does not
            // declare them.
            PortSubTypeId = portSubTypeId;
            PortName = portName;
            DataSource = dataSource;
            // Only the two codes below get a letter. Any other code, including 0, gives an empty
            // string rather than null.
            switch (dataSource)
            {
                case 13000:
                    DataSourceType = "M";
                    break;
                case 12000:
                    DataSourceType = "C";
                    break;
                default:
                    DataSourceType = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Maps a value to a colour using fixed cut-offs. Example: null or NaN gives Gray; 0.69
        /// gives Red; 0.7 and 0.89 give Yellow; 0.9 gives Green; negatives give Red.
        /// </summary>
        private static StatusColor GetStatus(double? value)
        {
            // NaN must be caught here because every comparison with NaN is false. Otherwise it
            // would pass the Red test, fail the Green test and end up as Yellow.
            if (!value.HasValue || double.IsNaN(value.Value))
            {
                return StatusColor.Gray;
            }

            if (value.Value < 0.7)
            {
                return StatusColor.Red;
            }

            return value.Value >= 0.9 ? StatusColor.Green : StatusColor.Yellow;
        }
    }
}
