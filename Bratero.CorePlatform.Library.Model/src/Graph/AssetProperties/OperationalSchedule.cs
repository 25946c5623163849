/*
 * Describes when an asset operates: the schedule type, whether alarms are suppressed while
 * offline, a seasonal date range and a list of time spans. Newtonsoft.Json reads and writes the
 * schedule type and each span's day through the StringConverter from the helper library.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Helper;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Graph.AssetProperties
{
    public class OperationalSchedule
    {
        public OperationalSchedule()
        {
        }

        /// <summary>
        /// Stores the given objects as passed, with no checks on them.
        /// </summary>
        public OperationalSchedule(ScheduleType scheduleTypeId, bool suppressAlarmsWhenOffline, SeasonalDuration seasonalDuration, List<OperationalSpan> operationalSpans)
        {
            ScheduleTypeId = scheduleTypeId;
            SuppressAlarmsWhenOffline = suppressAlarmsWhenOffline;
            SeasonalDuration = seasonalDuration;
            OperationalSpans = operationalSpans;
        }

        [JsonConverter(typeof(StringConverter))]
        public ScheduleType ScheduleTypeId { get; set; }

        public bool SuppressAlarmsWhenOffline { get; set; }

        public SeasonalDuration SeasonalDuration { get; set; }

        public List<OperationalSpan> OperationalSpans { get; set; }
    }

    public class OperationalSpan
    {
        public OperationalSpan()
        {
        }

        /// <summary>
        /// Nothing checks that startTime comes before endTime, and dayOfWeek may be null.
        /// </summary>
        public OperationalSpan(TimeSpan startTime, TimeSpan endTime, DayOfWeek? dayOfWeek)
        {
            StartTime = startTime;
            EndTime = endTime;
            DayOfWeek = dayOfWeek;
        }

        [JsonConverter(typeof(StringConverter))]
        public DayOfWeek? DayOfWeek { get; set; }

        public TimeSpan StartTime { get; set; }

        public TimeSpan EndTime { get; set; }
    }
}
