/*
 * Holds one timer schedule's settings as a bindable object, in two groups that the constructors
 * fill separately. The first group is a feed interval and frequency with a list of Schedule
 * windows. The second is a recurrence made of a count, a unit string, start and end times, a
 * duration, an id, day strings and a monthly rule. Every setter writes its field and then raises
 * PropertyChanged with the property name. Constructor assignments go through the same setters but
 * reach no handler.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class TimerSchedule : INotifyPropertyChanged
    {
        /// <summary>
        /// None of these fields is initialised, so the ints start at 0, the bools at false, and the
        /// strings, lists and StartWeekDaysMonthly at null until a setter or constructor assigns
        /// them.
        /// </summary>
        private string feedInterval;
        private string feedFrequency;
        private bool isSlugSchedule;
        private List<Schedule> listSchedule;
        private bool isChanged;
        private int everyNth;
        private string every;
        private int startHour;
        private int startMinute;
        private int durationSeconds;
        private int scheduleId;
        private List<string> dayValues;
        private StartWeekDaysMonthly startWeekDaysMonthly;
        private int endHour;
        private int endMinute;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Leaves every property at its default, so callers set what they need through the
        /// properties.
        /// </summary>
        public TimerSchedule()
        {

        }

        /// <summary>
        /// Fills only the feed group, so the recurrence fields keep their defaults. IsSlugSchedule
        /// and IsChanged stay false because neither constructor sets them.
        /// </summary>
        public TimerSchedule(string feedInterval, string feedFrequency, List<Schedule> listSchedule)
        {
            FeedInterval = feedInterval;
            FeedFrequency = feedFrequency;
            ListSchedule = listSchedule;
        }

        /// <summary>
        /// Fills only the recurrence group and leaves FeedInterval, FeedFrequency and ListSchedule
        /// null. Assignments run in parameter order, each raising its own notification. The list
        /// and the StartWeekDaysMonthly object are stored by reference, so later edits through the
        /// caller's reference show here.
        /// </summary>
        public TimerSchedule(int everyNth, string every, int startHour, int startMinute, int endHour, int endMinute, int durationSeconds, int scheduleId, List<string> dayValues, StartWeekDaysMonthly startWeekDaysMonthly)
        {
            EveryNth = everyNth;
            Every = every;
            StartHour = startHour;
            StartMinute = startMinute;
            EndHour = endHour;
            EndMinute = endMinute;
            DurationSeconds = durationSeconds;
            ScheduleId = scheduleId;
            DayValues = dayValues;
            StartWeekDaysMonthly = startWeekDaysMonthly;
        }

        public string FeedInterval
        {
            get
            {
                return feedInterval;
            }

            set
            {
                feedInterval = value;
                OnPropertyChanged("FeedInterval");
            }
        }

        public string FeedFrequency
        {
            get
            {
                return feedFrequency;
            }

            set
            {
                feedFrequency = value;
                OnPropertyChanged("FeedFrequency");
            }
        }

        public bool IsSlugSchedule
        {
            get
            {
                return isSlugSchedule;
            }

            set
            {
                isSlugSchedule = value;
                OnPropertyChanged("IsSlugSchedule");
            }
        }

        /// <summary>
        /// Reassigning the list raises ListSchedule, but changes inside the list, or to a Schedule
        /// in it, do not. A Schedule raises its own PropertyChanged, and this class does not
        /// forward it.
        /// </summary>
        public List<Schedule> ListSchedule
        {
            get
            {
                return listSchedule;
            }

            set
            {
                listSchedule = value;
                OnPropertyChanged("ListSchedule");
            }
        }
        /// <summary>
        /// Only callers set this flag, and no other setter here changes it, so it does not track
        /// edits to other properties by itself.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return isChanged;
            }

            set
            {
                isChanged = value;
                OnPropertyChanged("IsChanged");
            }
        }
        public int EveryNth
        {
            get
            {
                return everyNth;
            }

            set
            {
                everyNth = value;
                OnPropertyChanged("EveryNth");
            }
        }
        public string Every
        {
            get
            {
                return every;
            }

            set
            {
                every = value;
                OnPropertyChanged("Every");
            }
        }
        /// <summary>
        /// Hours and minutes are stored without a range check, so StartHour 24 with StartMinute 90
        /// is kept as given. The same holds for EndHour and EndMinute.
        /// </summary>
        public int StartHour
        {
            get
            {
                return startHour;
            }

            set
            {
                startHour = value;
                OnPropertyChanged("StartHour");
            }
        }
        public int StartMinute
        {
            get
            {
                return startMinute;
            }

            set
            {
                startMinute = value;
                OnPropertyChanged("StartMinute");
            }
        }
        /// <summary>
        /// Any int is accepted, including 0 or a negative value.
        /// </summary>
        public int DurationSeconds
        {
            get
            {
                return durationSeconds;
            }

            set
            {
                durationSeconds = value;
                OnPropertyChanged("DurationSeconds");
            }
        }
        public int ScheduleId
        {
            get
            {
                return scheduleId;
            }

            set
            {
                scheduleId = value;
                OnPropertyChanged("ScheduleId");
            }
        }
        public List<string> DayValues
        {
            get
            {
                return dayValues;
            }

            set
            {
                dayValues = value;
                OnPropertyChanged("DayValues");
            }
        }
        public StartWeekDaysMonthly StartWeekDaysMonthly
        {
            get
            {
                return startWeekDaysMonthly;
            }

            set
            {
                startWeekDaysMonthly = value;
                OnPropertyChanged("StartWeekDaysMonthly");
            }
        }
        public int EndHour
        {
            get
            {
                return endHour;
            }

            set
            {
                endHour = value;
                OnPropertyChanged("EndHour");
            }
        }
        public int EndMinute
        {
            get
            {
                return endMinute;
            }

            set
            {
                endMinute = value;
                OnPropertyChanged("EndMinute");
            }
        }
    }
}
