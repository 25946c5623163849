/*
 * Represents one control parameter of a loop: its internal name, caption, unit, current value,
 * lower and upper limits, unit of measure name and symbol, and two flags. Value and limits are
 * strings, so nothing here compares ParameterValue with MinValue or MaxValue; any range check or
 * numeric conversion has to happen elsewhere. Each setter stores its value and raises
 * PropertyChanged, which lets bound views show edits as they are made.
 */
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class ControlParameter : INotifyPropertyChanged
    {
        private string parameterName;
        private string caption;
        private string unit;
        private string parameterValue;
        private string minValue;
        private string maxValue;
        private bool isChanged;
        private bool isEnabled;
        private string uomName;
        private string uomSymbol;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
            handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public ControlParameter()
        {
        }

        /// <summary>
        /// The limits and unit of measure arguments default to null, so a call such as new
        /// ControlParameter("X", true, "Caption", "unit", "5") leaves MinValue, MaxValue, UOMName
        /// and UOMSymbol null. IsChanged and IsEnabled are not set here and start false.
        /// </summary>
        public ControlParameter(string paramerterName, bool isVisible, string caption, string unit, string parameterValue, string minValue = null, string maxValue = null, string uomName = null, string uomSymbol = null)
        {
            this.ParameterName = paramerterName;
            this.Caption = caption;
            this.Unit = unit;
            this.ParameterValue = parameterValue;
            this.MinValue = minValue;
            this.MaxValue = maxValue;
            this.UOMName = uomName;
            this.UOMSymbol = uomSymbol;
        }

        public string ParameterName
        {
            get
            {
                return parameterName;
            }
            set
            {
                parameterName = value;
                OnPropertyChanged("ParameterName");
            }
        }

        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                caption = value;
                OnPropertyChanged("Caption");
            }
        }

        public string Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
                OnPropertyChanged("Unit");
            }
        }

        /// <summary>
        /// Raises ParameterValue on every assignment, with no check that the value differs, so
        /// setting the same text twice notifies twice.
        /// </summary>
        public string ParameterValue
        {
            get
            {
                return parameterValue;
            }
            set
            {
                parameterValue = value;
                OnPropertyChanged("ParameterValue");
            }
        }

        public string MinValue
        {
            get
            {
                return minValue;
            }
            set
            {
                minValue = value;
                OnPropertyChanged("MinValue");
            }
        }

        public string MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                maxValue = value;
                OnPropertyChanged("MaxValue");
            }
        }

        /// <summary>
        /// IsChanged is only a stored flag: assigning ParameterValue does not set it, so whatever
        /// edits the value must set it separately for the edit to show here.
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

        /// <summary>
        /// IsEnabled defaults to false, so a parameter built by either constructor reads false here
        /// until it is set to true.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }

        public string UOMName
        {
            get
            {
                return uomName;
            }
            set
            {
                uomName = value;
                OnPropertyChanged("UOMName");
            }
        }

        public string UOMSymbol
        {
            get
            {
                return uomSymbol;
            }
            set
            {
                uomSymbol = value;
                OnPropertyChanged("UOMSymbol");
            }
        }
        
    }
}
