namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A timer schedule occurrence as listed and edited on the control settings pages, with the
    /// values it had when loaded so that a change can be found.
    /// </summary>
    public class Schedule : Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.Schedule
    {
        public Schedule()
        {
        }

        public Schedule(int startingHour, int startingMinute, int endingHour, int endingMinute)
            : base(startingHour, startingMinute, endingHour, endingMinute)
        {
        }

        public Schedule(int startingHour, int startingMinute, int endingHour, int endingMinute, string scheduleText)
            : this(startingHour, startingMinute, endingHour, endingMinute)
        {
            TimerScheduleName = scheduleText;
        }

        public string TimerScheduleName { get; set; }

        public int StartingHrOriginalValue { get; set; }

        public int StartingMinuteOriginalValue { get; set; }

        public int EndingHrOriginalValue { get; set; }

        public int EndingMinuteOriginalValue { get; set; }

        /// <summary>
        /// Differing from the values it was loaded with (a slot added on the page has none), which
        /// is what saving the loop looks for.
        /// </summary>
        public new bool IsChanged => StartingHour != StartingHrOriginalValue || StartingMinute != StartingMinuteOriginalValue
            || EndingHour != EndingHrOriginalValue || EndingMinute != EndingMinuteOriginalValue;
    }
}
