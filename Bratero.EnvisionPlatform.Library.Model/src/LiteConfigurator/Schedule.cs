/*
 * Stores one time window as separate starting and ending hour and minute integers. Each settable
 * property raises PropertyChanged with its own name after the field is written. No range or
 * ordering check is made, so a window such as 25:70 to 08:00 is stored as given.
 */
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class Schedule : INotifyPropertyChanged
    {
        private int startingHour;
        private int startingMinute;
        private int endingHour;
        private int endingMinute;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public Schedule()
        {

        }

        /// <summary>
        /// Sets the four values in start-then-end order and raises one notification per property,
        /// though no handler can be attached yet.
        /// </summary>
        public Schedule(int startingHour, int startingMinute, int endingHour, int endingMinute)
        {
            StartingHour = startingHour;
            StartingMinute = startingMinute;
            EndingHour = endingHour;
            EndingMinute = endingMinute;
        }

        public int StartingHour
        {
            get
            {
                return startingHour;
            }

            set
            {
                startingHour = value;
                OnPropertyChanged("StartingHour");
            }
        }

        public int StartingMinute
        {
            get
            {
                return startingMinute;
            }

            set
            {
                startingMinute = value;
                OnPropertyChanged("StartingMinute");
            }
        }

        public int EndingHour
        {
            get
            {
                return endingHour;
            }

            set
            {
                endingHour = value;
                OnPropertyChanged("EndingHour");
            }
        }

        public int EndingMinute
        {
            get
            {
                return endingMinute;
            }

            set
            {
                endingMinute = value;
                OnPropertyChanged("EndingMinute");
            }
        }

        /// <summary>
        /// This property is read-only and is not assigned in this class, so it reads false. It
        /// raises no PropertyChanged.
        /// </summary>
        public bool IsChanged { get; }
    }
}
