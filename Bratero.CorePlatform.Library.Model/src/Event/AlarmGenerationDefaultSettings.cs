/*
 * Holds default alarm-generation settings as a tree of plain properties, with no behaviour of its
 * own. The root document has an Id and a list of per-data-source settings. Each data source pairs
 * one set of AlarmSettings values with a map from system subtype to context point subtypes. Each
 * context point subtype lists its measurements, and each measurement lists its events and a
 * NotificationId.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Event
{
    public class AlarmGenerationDefaultSettings
    {
        public string Id { get; set; }

        public List<DefaultDataSourceAlarmSettings> DefaultDataSourceAlarmSettings { get; set; }
    }

    public class DefaultDataSourceAlarmSettings
    {
        public string DataSourceType { get; set; }

        public string DataSource { get; set; }

        public List<SystemAssetPortsMap> SystemAssetPortsMap { get; set; }

        public AlarmSettings AlarmSettings { get; set; }

        
    }

    public class SystemAssetPortsMap
    {
        

        public string SystemSubTypeId { get; set; }

        public List<SubTypeIds> SubTypeIds { get; set; }

    }

    public class SubTypeIds
    {
        /// <summary>
        /// The lower-case property names here and below are used as written, so serializers that
        /// keep member names emit them in lower case.
        /// </summary>
        public string contextPointSubTypeId { get; set; }

        public int? contextPointTypeId { get; set; }

        public List<MeasurementDetails> measurements { get; set; }

    }

    public class MeasurementDetails
    {
        public int? MeasurementId { get; set; }

        public int? StuiId { get; set; }

        public int? StuiTypeId { get; set; }

        public List<Events> Events { get; set; }

        public string NotificationId { get; set; }
        
    }

    public class Events
    {
        public int EventId { get; set; }

        public string Event { get; set; }
    }

    public class AlarmSettings
    {
        /// <summary>
        /// Every value is nullable, so a setting missing from the input stays null instead of
        /// becoming 0.
        /// </summary>
        public int? OnDelayInSeconds { get; set; }

        public int? OffDelayInSeconds { get; set; }

        public double? DeadBand { get; set; }

        public int? AlarmCount { get; set; }

        public int? AlertCount { get; set; }

        public int? ChannelErrorCount { get; set; }

        public int? MinimumDataPoints { get; set; }
    }

}
