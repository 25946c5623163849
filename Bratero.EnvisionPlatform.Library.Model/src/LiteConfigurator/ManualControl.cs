/*
 * Holds one manual override entry for a control loop: override type and chosen value as id and
 * name pairs, a relay tag suffix and name, an output type, an hours, minutes and seconds triple, a
 * setpoint, the input and product names, and optional sensor, output and ratio readings.
 * ControlLoopSetting keeps a list of these in ManualControlDetails. Each setter stores its value
 * and raises PropertyChanged for that property, and the numeric readings are nullable so a missing
 * reading is null rather than 0.
 */
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class ManualControl : INotifyPropertyChanged
    {
        private int manualOverrideTypeId;
        private string manualOverrideTypeName;
        private int manualValueId;
        private string manualValueName;
        /// <summary>
        /// Hours, minutes and seconds are kept as three separate ints with no range check, so a
        /// value such as 90 minutes is stored as given rather than carried into hours.
        /// </summary>
        private int hour;
        private int minutes;
        private int seconds;
        private int relayTagSuffix;
        private string relayName;
        private string outputType;
        private bool isChanged;
        private double? setpoint;
        private string inputName;
        private string productName;
        private double? currentSensorValue;
        private double? outputValue;
        private double? ratio;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public ManualControl()
        {

        }

        /// <summary>
        /// Argument order differs from property order: manualOverrideTypes maps to
        /// ManualOverrideTypeId and manualValues, the sixth argument, to ManualValueId. For example
        /// ManualControl(2, "Type", "Value", 4, "Relay", 7, ...) gives ManualOverrideTypeId 2,
        /// RelayTagSuffix 4 and ManualValueId 7. OutputType and IsChanged are not set here;
        /// OutputType stays null and IsChanged false.
        /// </summary>
        public ManualControl(int manualOverrideTypes, string manualOverrideTypeName, string manualValueName, int relayTagSuffix, string relayName, int manualValues, int hour, int minutes, int seconds, double? setpoint, string inputName, string productName, double? currentSensorValue, double? outputValue, double? ratio)
        {
            this.ManualOverrideTypeId = manualOverrideTypes;
            this.ManualValueId = manualValues;

            this.ManualOverrideTypeName = manualOverrideTypeName;
            this.ManualValueName = manualValueName;

            this.RelayTagSuffix = relayTagSuffix;
            this.RelayName = relayName;

            this.Hour = hour;
            this.Minutes = minutes;
            this.Seconds = seconds;

            this.Setpoint = setpoint;
            this.InputName = inputName;
            this.ProductName = productName;
            this.CurrentSensorValue = currentSensorValue;
            this.OutputValue = outputValue;
            this.Ratio = ratio;
        }

        public int ManualOverrideTypeId
        {
            get
            {
                return manualOverrideTypeId;
            }
            set
            {
                manualOverrideTypeId = value;
                OnPropertyChanged("ManualOverrideTypeId");
            }
        }

        public string ManualOverrideTypeName
        {
            get
            {
                return manualOverrideTypeName;
            }
            set
            {
                manualOverrideTypeName = value;
                OnPropertyChanged("ManualOverrideTypeName");
            }
        }

        public int ManualValueId
        {
            get
            {
                return manualValueId;
            }
            set
            {
                manualValueId = value;
                OnPropertyChanged("ManualValueId");
            }
        }

        public string ManualValueName
        {
            get
            {
                return manualValueName;
            }
            set
            {
                manualValueName = value;
                OnPropertyChanged("ManualValueName");
            }
        }

        public int Hour
        {
            get
            {
                return hour;
            }
            set
            {
                hour = value;
                OnPropertyChanged("Hour");
            }
        }

        public int Minutes
        {
            get
            {
                return minutes;
            }
            set
            {
                minutes = value;
                OnPropertyChanged("Minutes");
            }
        }

        public int Seconds
        {
            get
            {
                return seconds;
            }
            set
            {
                seconds = value;
                OnPropertyChanged("Seconds");
            }
        }

        /// <summary>
        /// RelayTagSuffix is an int; nothing in this class combines it with RelayName or any tag.
        /// </summary>
        public int RelayTagSuffix
        {
            get
            {
                return relayTagSuffix;
            }
            set
            {
                relayTagSuffix = value;
                OnPropertyChanged("RelayTagSuffix");
            }
        }

        public string RelayName
        {
            get
            {
                return relayName;
            }
            set
            {
                relayName = value;
                OnPropertyChanged("RelayName");
            }
        }

        public string OutputType
        {
            get
            {
                return outputType;
            }
            set
            {
                outputType = value;
                OnPropertyChanged("OutputType");
            }
        }

        /// <summary>
        /// IsChanged is a plain flag; assigning Setpoint, Hour or any other property does not set
        /// it, so code that edits an entry must set it itself for the edit to be seen as a change.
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

        public double? Setpoint
        {
            get
            {
                return setpoint;
            }
            set
            {
                setpoint = value;
                OnPropertyChanged("Setpoint");
            }
        }
        public string InputName
        {
            get
            {
                return inputName;
            }
            set
            {
                inputName = value;
                OnPropertyChanged("InputName");
            }
        }
        public string ProductName
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
                OnPropertyChanged("ProductName");
            }
        }
        /// <summary>
        /// CurrentSensorValue, OutputValue and Ratio are stored as given; nothing here computes
        /// Ratio from the other two or updates it when they change.
        /// </summary>
        public double? CurrentSensorValue
        {
            get
            {
                return currentSensorValue;
            }
            set
            {
                currentSensorValue = value;
                OnPropertyChanged("CurrentSensorValue");
            }
        }
        public double? OutputValue
        {
            get
            {
                return outputValue;
            }
            set
            {
                outputValue = value;
                OnPropertyChanged("OutputValue");
            }
        }
        public double? Ratio
        {
            get
            {
                return ratio;
            }
            set
            {
                ratio = value;
                // Like every setter here, raises the event after storing, with the property name
                // as a string literal that must match the property for bindings to pick it up.
                OnPropertyChanged("Ratio");
            }
        }
    }
}
