/*
 * Data model for a timer-driven feed control. It holds a recurrence given by Every and EveryNth,
 * weekly, monthly or per-time start lists, outputs with ratios, and many optional pre-bleed,
 * post-feed and slug-feed settings. The helper classes below describe single start times, monthly
 * week entries and outputs. Nothing here computes a schedule; the values are only carried.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class TimerControl
    {
        public string ControlId { get; set; }
        public string ControlMethod { get; set; }
        public int? ScId { get; set; }
        public int? RId { get; set; }
        public string ProductName { get; set; }
        public int ProductId { get; set; }
        public int ProductClassTypeId { get; set; }
        public int? ScheduleId { get; set; }
        public int EveryNth { get; set; }
        public string Every { get; set; }
        /// <summary>
        /// Unlike the other lists, this one is not set in the constructor and stays null until
        /// assigned.
        /// </summary>
        public List<string> StartDaysWeekly { get; set; }
        public List<StartWeekDaysMonthly> StartWeekDaysMonthly { get; set; }
        public List<StartDaysMonthly> StartDaysMonthly { get; set; }
        public List<StartTimes> StartTimes { get; set; }
        /// <summary>
        /// Single start time and duration at the top level; StartTimes holds further entries, each
        /// with its own hour, minute and duration.
        /// </summary>
        public int StartHour { get; set; }
        public int StartMinute { get; set; }
        public int? DurationSeconds { get; set; }
        public List<string> Inputs { get; set; }
        public List<TimerOutput> Outputs { get; set; }
        public double? SystemVolume { get; set; }
        public bool LockoutBlowdownDuringFeed { get; set; }
        public bool LockoutBlowdownAfterFeed { get; set; }
        public bool UsePreBleed { get; set; }
        /// <summary>
        /// Declared decimal while the ORP and dosage settings are double, so code copying values
        /// between them needs an explicit conversion.
        /// </summary>
        public decimal PreBleedSetPointThreshold { get; set; }
        public int PreBleedTimeoutLimit { get; set; }
        public int PostBleedTimeoutLimit { get; set; }
        public bool HighPriorityMustFeed { get; set; }
        public bool NotifyIfInterrupted { get; set; }
        public double? OrpRecoveryPercent { get; set; }
        public int? OrpRecoveryMaxTime { get; set; }
        public double? ProductDosage { get; set; }
        public int SlugFeed { get; set; }
        public decimal PreBleedTargetCondLevel { get; set; }
        public int PreBleedMaxTime { get; set; }
        public double PostFeed3DbioORPlimit { get; set; }
        public int PostFeed3DbioMaxTime { get; set; }
        public int SlugFeedMode { get; set; }
        public int SlugFeedDuration { get; set; }
        public double SlugFeedTargetORP { get; set; }
        public int SlugFeedMinORPincrease { get; set; }
        public int SlugFeedIncreaseTime { get; set; }
        public int PostFeedMode { get; set; }
        public double PostFeedTargetORPlevel { get; set; }
        public int MinTimeBetweenShocks { get; set; }
        public bool ProductNonEditable { get; set; }
        public bool DurationNonEditable { get; set; }
        public int? FeedNow { get; set; }
        public string SlugFeedInput { get; set; }

        /// <summary>
        /// Creates every list except StartDaysWeekly empty, so callers can add entries without a
        /// null check.
        /// </summary>
        public TimerControl()
        {
            Inputs = new List<string>();
            Outputs = new List<TimerOutput>();
            StartWeekDaysMonthly = new List<StartWeekDaysMonthly>();
            StartDaysMonthly = new List<StartDaysMonthly>();
            StartTimes = new List<StartTimes>();
        }
    }

    /// <summary>
    /// One start entry. Its DurationSeconds is a plain int, so an unset value is 0, whereas the
    /// top-level DurationSeconds is nullable.
    /// </summary>
    public class StartTimes
    {
        public int StartHour { get; set; }
        public int StartMinute { get; set; }
        public bool DurationNonEditable { get; set; }
        public int DurationSeconds { get; set; }
    }

    public class StartWeekDaysMonthly
    {
        public int Week { get; set; }
        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        public List<string> Weekdays { get; set; }
        public int EveryNth { get; set; }
    }

    public class StartDaysMonthly
    {
        public int Week { get; set; }
        public string Day { get; set; }
    }

    /// <summary>
    /// One output of the timer, with its tag and a non-nullable ratio that defaults to 0.
    /// </summary>
    public class TimerOutput
    {
        public string Tag { get; set; }
        public string Output { get; set; }
        public double Ratio { get; set; }
    }
}
