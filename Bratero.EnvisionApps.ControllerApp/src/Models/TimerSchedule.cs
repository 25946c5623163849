using System.Collections.Generic;
using System.Linq;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A timer (or slug feed) schedule of a control loop as the configurator pages edit it: the
    /// library's schedule with the app's schedule rows and the values it had when loaded, so that
    /// a change can be found before saving.
    /// </summary>
    public class TimerSchedule : Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.TimerSchedule
    {
        /// <summary>
        /// The day a monthly or weekly schedule starts on (a day button's number).
        /// </summary>
        public enum RecurrenceDay
        {
            None = 0,
            Sunday = 1,
            Monday = 2,
            Tuesday = 3,
            Wednesday = 4,
            Thursday = 5,
            Friday = 6,
            Saturday = 7
        }

        /// <summary>
        /// How often a timer schedule repeats (the text kept in Every).
        /// </summary>
        public enum RecurrenceFrequency
        {
            Day,
            Weekly,
            Monthly
        }

        public TimerSchedule()
        {
        }

        public TimerSchedule(Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.TimerSchedule timerSchedule)
        {
            FeedInterval = timerSchedule.FeedInterval;
            FeedFrequency = timerSchedule.FeedFrequency;
            IsSlugSchedule = timerSchedule.IsSlugSchedule;
            IsChanged = timerSchedule.IsChanged;
            EveryNth = timerSchedule.EveryNth;
            Every = timerSchedule.Every;
            StartHour = timerSchedule.StartHour;
            StartMinute = timerSchedule.StartMinute;
            EndHour = timerSchedule.EndHour;
            EndMinute = timerSchedule.EndMinute;
            DurationSeconds = timerSchedule.DurationSeconds;
            ScheduleId = timerSchedule.ScheduleId;
            DayValues = timerSchedule.DayValues?.ToList();
            var schedules = timerSchedule is TimerSchedule appSchedule
                ? appSchedule.ListSchedule?.Cast<Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.Schedule>()
                : timerSchedule.ListSchedule;
            ListSchedule = schedules?.Select(s => new Schedule(s.StartingHour, s.StartingMinute, s.EndingHour, s.EndingMinute)).ToList();
            var startWeekDaysMonthly = timerSchedule is TimerSchedule appTimerSchedule
                ? appTimerSchedule.StartWeekDaysMonthly
                : timerSchedule.StartWeekDaysMonthly;
            if (startWeekDaysMonthly != null)
            {
                StartWeekDaysMonthly = new StartWeekDaysMonthly(startWeekDaysMonthly.EveryNth, startWeekDaysMonthly.WeekDay)
                {
                    WeekDays = startWeekDaysMonthly.WeekDays?.ToList()
                };
            }
        }

        /// <summary>
        /// Marked changed, or differing from the values it was loaded with (a schedule added on
        /// the page has none), which is what saving the loop looks for.
        /// </summary>
        public new bool IsChanged
        {
            get => base.IsChanged || StartHour != StartHourOriginalValue || StartMinute != StartMinuteOriginalValue || EndHour != EndHourOriginalValue || EndMinute != EndMinuteOriginalValue
                || EveryNth != EveryNthOriginalValue || Every != EveryOriginalValue || FeedInterval != FeedIntervalOriginalValue || FeedFrequency != FeedFrequencyOriginalValue
                || DurationSeconds != DurationSecondsOriginalValue || !(DayValues ?? new List<string>()).SequenceEqual(DayValuesOriginalValues ?? new List<string>());
            set => base.IsChanged = value;
        }

        public new List<Schedule> ListSchedule { get; set; }

        public new StartWeekDaysMonthly StartWeekDaysMonthly { get; set; }

        public string FeedIntervalOriginalValue { get; set; }

        public string FeedFrequencyOriginalValue { get; set; }

        public int EveryNthOriginalValue { get; set; }

        public string EveryOriginalValue { get; set; }

        public int StartHourOriginalValue { get; set; }

        public int StartMinuteOriginalValue { get; set; }

        public int EndHourOriginalValue { get; set; }

        public int EndMinuteOriginalValue { get; set; }

        public int DurationSecondsOriginalValue { get; set; }

        public List<Schedule> ScheduleOriginalValue { get; set; }

        public List<string> DayValuesOriginalValues { get; set; }
    }
}
