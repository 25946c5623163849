/*
 * Holds alarm-state mappings for events. NgcEventAlarmStateMap groups
 * NgcEventAlarmStateMappingConfig entries under an id, and each entry relates an event id to a
 * clearsEventId along with its flags.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    public class NgcEventAlarmStateMappingConfig
    {
        public int Id { get; set; }

        public string? eventId { get; set; }

        public string? clearsEventId { get; set; }

        public string? eventDescription { get; set; }

        /// <summary>
        /// The isOnAlarm and isConfigurable flags are int?, while isAcknowledged is a string?, so
        /// each is read with its own type.
        /// </summary>
        public int? isOnAlarm { get; set; }

        public string? conTechId { get; set; }

        public int? isConfigurable { get; set; }

        public string? isAcknowledged { get; set; }
    }

    public class NgcEventAlarmStateMap
    {
        public string? Id { get; set; }

        public List<NgcEventAlarmStateMappingConfig>? Configurations { get; set; }

        /// <summary>
        /// Leaves Id and Configurations null.
        /// </summary>
        public NgcEventAlarmStateMap()
        {
        }

        public NgcEventAlarmStateMap(string id, List<NgcEventAlarmStateMappingConfig> configurations)
        {
            Id = id;
            Configurations = configurations;
        }
    }
}
