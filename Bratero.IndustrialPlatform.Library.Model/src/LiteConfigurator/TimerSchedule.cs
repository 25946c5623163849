/*
 * Timer feed schedule settings: interval and frequency text, a slug flag, time windows, repeat
 * fields, start and end times, a duration in seconds, selected days and a monthly weekday start.
 * IsChanged flags edits, and both lists start null.
 */
using Bratero.CorePlatform.Library.Model.Universal;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
    public class TimerSchedule
    {
    public string FeedInterval { get; set; }

    public string FeedFrequency { get; set; }

    public bool IsSlugSchedule { get; set; }

    public List<Schedule> ListSchedule { get; set; }

    public int EveryNth { get; set; }

    public string Every { get; set; }

    public int StartHour { get; set; }

    public int StartMinute { get; set; }

    public int DurationSeconds { get; set; }

    public int ScheduleId { get; set; }

    public List<string> DayValues { get; set; }

    public int EndHour { get; set; }

    public int EndMinute { get; set; }

    public StartWeekDaysMonthly StartWeekDaysMonthly { get; set; }

    public bool IsChanged { get; set; }
  }
}
