/*
 * Groups everything configured for one control loop: its type, a list of control parameters, slave
 * details, manual controls and timer schedules. Each public property wraps a private field and, on
 * every assignment, raises PropertyChanged with the property's name so bound views can refresh.
 * Lists are held by reference, so adding to or removing from them raises no event; only replacing
 * the whole list does.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class ControlLoopSetting : INotifyPropertyChanged
    {
        private ControlLoopType controlLoopType;
        private List<ControlParameter> paramerters;
        private Slave slaveDetails;
        private List<ManualControl> manualControlDetails;
        private List<TimerSchedule> timerSchedules;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot leave a null to invoke.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public ControlLoopSetting()
        {
        }

        /// <summary>
        /// Assigns through the properties, so each assignment runs OnPropertyChanged; no handler
        /// can be attached yet, so nothing is notified. Arguments are stored as given, null
        /// included.
        /// </summary>
        public ControlLoopSetting(ControlLoopType controlLoopType, string controlMethodId, List<ControlParameter> controlParameters, Slave slave, List<ManualControl> manualControls, List<TimerSchedule> timerSchedules)
        {
            this.ControlLoopType = controlLoopType;
            this.Parameters = controlParameters;
            this.SlaveDetails = slave;
            this.ManualControlDetails = manualControls;
            this.TimerSchedules = timerSchedules;
        }


        public ControlLoopType ControlLoopType
        {
            get
            {
                return controlLoopType;
            }
            set
            {
                controlLoopType = value;
                OnPropertyChanged("ControlLoopType");
            }
        }

        public List<ControlParameter> Parameters
        {
            get
            {
                return paramerters;
            }
            set
            {
                paramerters = value;
                OnPropertyChanged("Parameters");
            }
        }

        public Slave SlaveDetails
        {
            get
            {
                return slaveDetails;
            }
            set
            {
                slaveDetails = value;
                OnPropertyChanged("SlaveDetails");
            }
        }

        public List<ManualControl> ManualControlDetails
        {
            get
            {
                return manualControlDetails;
            }
            set
            {
                manualControlDetails = value;
                OnPropertyChanged("ManualControlDetails");
            }
        }

        public List<TimerSchedule> TimerSchedules
        {
            get
            {
                return timerSchedules;
            }
            set
            {
                timerSchedules = value;
                OnPropertyChanged("TimerSchedules");
            }
        }
    }
}
