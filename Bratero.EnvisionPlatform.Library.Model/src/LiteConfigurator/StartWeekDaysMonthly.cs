/*
 * Holds a monthly start rule as a count, a single weekday string and a list of weekday strings.
 * Each settable property raises PropertyChanged with its name after storing the value.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class StartWeekDaysMonthly : INotifyPropertyChanged
    {
        private int everyNth;
        private string weekday;
        private List<string> weekdays;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// This is the only constructor, so a new instance starts with EveryNth at 0 and both
        /// WeekDay and WeekDays null until they are set.
        /// </summary>
        public StartWeekDaysMonthly()
        {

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

        public string WeekDay
        {
            get
            {
                return weekday;
            }

            set
            {
                weekday = value;
                OnPropertyChanged("WeekDay");
            }
        }

        /// <summary>
        /// Independent of WeekDay: setting either one leaves the other as it was.
        /// </summary>
        public List<string> WeekDays
        {
            get
            {
                return weekdays;
            }

            set
            {
                weekdays = value;
                OnPropertyChanged("WeekDays");
            }
        }
    }
}
