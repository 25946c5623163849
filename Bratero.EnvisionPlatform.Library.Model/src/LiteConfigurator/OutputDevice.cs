/*
 * Holds an output device's numeric id and name as a bindable object. Each property setter stores
 * the value and then raises PropertyChanged with the property's name, so any listener, such as a
 * data-bound view, refreshes after every assignment.
 */
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class OutputDevice : INotifyPropertyChanged
    {
        private int outputDeviceId;
        private string outputDeviceName;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. During construction none is, so
        /// the constructor's assignments notify nobody.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public OutputDevice()
        {

        }

        public OutputDevice(int outputDeviceId, string outputDeviceName)
        {
            OutputDeviceId = outputDeviceId;
            OutputDeviceName = outputDeviceName;
        }

        public int OutputDeviceId
        {
            get
            {
                return outputDeviceId;
            }

            set
            {
                outputDeviceId = value;
                OnPropertyChanged("OutputDeviceId");
            }
        }
        public string OutputDeviceName
        {
            get
            {
                return outputDeviceName;
            }

            set
            {
                outputDeviceName = value;
                OnPropertyChanged("OutputDeviceName");
            }
        }
    }
}
