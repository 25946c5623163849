/*
 * Carries the settings of one event instance definition as a plain mutable data holder: an enabled
 * flag, an optional limit and timespan, on and off delays, a dead band, notification suppression
 * and a modification stamp. It has three constructors: an empty one, a two-value one and a full
 * one that copies every member.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.Event
{
    public class EventInstanceDefinitionEntity
    {
        /// <summary>
        /// EventInstanceDefinitionId
        /// </summary>
        public long EventInstanceDefinitionId { get; set; }

        /// <summary>
        /// EventInstanceId
        /// </summary>
        public long EventInstanceId { get; set; }

        /// <summary>
        /// Enabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Limit
        /// </summary>
        public double? Limit { get; set; }

        /// <summary>
        /// OnDelay
        /// </summary>
        public int OnDelay { get; set; }

        /// <summary>
        /// OffDelay
        /// </summary>
        public int OffDelay { get; set; }

        /// <summary>
        /// DeadBand
        /// </summary>
        public double DeadBand { get; set; }

        /// <summary>
        /// ModifiedBy of EventInstanceDefinitionEntity.
        /// </summary>
        public long ModifiedBy { get; set; }

        /// <summary>
        /// ModifiedOn of EventInstanceDefinitionEntity.
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// SupressNotifications
        /// </summary>
        public bool SupressNotifications { get; set; }

        /// <summary>
        /// Timespan
        /// </summary>
        public double? Timespan { get; set; }

        /// <summary>
        /// Leaves every member at its default, so Limit and Timespan are null, Enabled and
        /// SupressNotifications are false, and the numbers are 0.
        /// </summary>
        public EventInstanceDefinitionEntity()
        {
        }

        /// <summary>
        /// Sets only EventInstanceId and Limit. EventInstanceDefinitionId, OnDelay, OffDelay,
        /// DeadBand and ModifiedBy stay 0, Enabled stays false, Timespan stays null and ModifiedOn
        /// stays default(DateTime).
        /// </summary>
        public EventInstanceDefinitionEntity(long eventInstanceId, double? limit)
        {
            EventInstanceId = eventInstanceId;
            Limit = limit;
        }

        /// <summary>
        /// Copies every argument unchanged into the property of the same name. No range is checked,
        /// so negative delays or a negative dead band are stored as given, and a null limit or
        /// timespan stays null.
        /// </summary>
        public EventInstanceDefinitionEntity(long eventInstanceDefinitionId, long eventInstanceId, bool enabled,
            double? limit, int onDelay, int offDelay, double deadBand, long modifiedBy, DateTime modifiedOn,
            bool supressNotifications, double? timespan)
        {
            EventInstanceDefinitionId = eventInstanceDefinitionId;
            EventInstanceId = eventInstanceId;
            Enabled = enabled;
            Limit = limit;
            OnDelay = onDelay;
            OffDelay = offDelay;
            DeadBand = deadBand;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            SupressNotifications = supressNotifications;
            Timespan = timespan;
        }
    }
}
