/*
 * Describes when an asset operates: a schedule type, a flag for suppressing alarms while offline,
 * a seasonal date window, and a list of spans. Each span is a start and end time on an optional
 * day of the week. The schedule type and the day pass through the StringConverter chosen by the
 * alias in the using list when Newtonsoft serializes them.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Newtonsoft.Json;
using StringConverter = Bratero.CorePlatform.Library.Base.Helper.StringConverter;

namespace Bratero.IndustrialPlatform.Library.Model.Graph.AssetProperties
{
    [Serializable]
    public class OperationalSchedule
    {
        [JsonConverter(typeof(StringConverter))]
        public ScheduleType ScheduleTypeId { get; set; }
        public bool SuppressAlarmsWhenOffline { get; set; }
        public SeasonalDuration SeasonalDuration { get; set; }

        public List<OperationalSpan> OperationalSpans { get; set; }
        /// <summary>
        /// Leaves OperationalSpans and SeasonalDuration null until they are set.
        /// </summary>
        public OperationalSchedule()
        {
        }

        public OperationalSchedule(ScheduleType scheduleTypeId, bool suppressAlarmsWhenOffline, SeasonalDuration seasonalDuration, List<OperationalSpan> operationalSpans)
        {
            ScheduleTypeId = scheduleTypeId;
            SuppressAlarmsWhenOffline = suppressAlarmsWhenOffline;
            SeasonalDuration = seasonalDuration;
            OperationalSpans = operationalSpans;
        }
    }

    [Serializable]
    public class OperationalSpan
    {
        [JsonConverter(typeof(StringConverter))]
        public DayOfWeek? DayOfWeek { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public OperationalSpan()
        {
        }

        /// <summary>
        /// Takes the start and end times before the day, in a different order from the properties.
        /// </summary>
        public OperationalSpan(TimeSpan startTime, TimeSpan endTime, DayOfWeek? dayOfWeek)
        {
            StartTime = startTime;
            EndTime = endTime;
            DayOfWeek = dayOfWeek;
        }
    }

    [Serializable]
    public class SeasonalDuration
    {
        public bool IsRecurring { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Leaves IsRecurring false and both dates at DateTime.MinValue.
        /// </summary>
        public SeasonalDuration()
        {
        }

        public SeasonalDuration(bool isRecurring, DateTime startDate, DateTime endDate)
        {
            IsRecurring = isRecurring;
            StartDate = startDate;
            EndDate = endDate;
        }
    }
}
