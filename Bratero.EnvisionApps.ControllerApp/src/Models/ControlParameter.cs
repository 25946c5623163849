namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A control loop parameter as the configurator pages show and validate it: the library's
    /// parameter with whether it is shown, its value when loaded (to find changes), whether an
    /// empty value is an error and whether its error text is showing.
    /// </summary>
    public class ControlParameter : Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControlParameter
    {
        bool isVisible;
        bool errorMessageVisible;

        public ControlParameter()
        {
            PropertyChanged += FlagEdit;
        }

        public ControlParameter(string parameterName, bool isVisible, string caption, string unit = null, string parameterValue = null,
            string minValue = null, string maxValue = null, bool isEnabled = true, bool doBlankValueValidation = false, bool isChanged = false)
            : base(parameterName, isVisible, caption, unit, parameterValue, minValue, maxValue)
        {
            IsVisible = isVisible;
            IsEnabled = isEnabled;
            DoBlankValueValidation = doBlankValueValidation;
            IsChanged = isChanged;
            PropertyChanged += FlagEdit;
        }

        public ControlParameter(Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControlParameter parameter)
            : base(parameter.ParameterName, true, parameter.Caption, parameter.Unit, parameter.ParameterValue, parameter.MinValue, parameter.MaxValue, parameter.UOMName, parameter.UOMSymbol)
        {
            IsEnabled = parameter.IsEnabled;
            IsChanged = parameter.IsChanged;
            if (parameter is ControlParameter appParameter)
            {
                IsVisible = appParameter.IsVisible;
                OriginalValue = appParameter.OriginalValue;
                DoBlankValueValidation = appParameter.DoBlankValueValidation;
                ErrorMessageVisible = appParameter.ErrorMessageVisible;
            }
            else
            {
                IsVisible = true;
            }
            PropertyChanged += FlagEdit;
        }

        /// <summary>
        /// An edit of a loaded value (one with an OriginalValue) marks the parameter changed, or
        /// unchanged again when the original value is typed back; the save reads IsChanged.
        /// </summary>
        void FlagEdit(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ParameterValue) && OriginalValue != null)
                IsChanged = ParameterValue != OriginalValue;
        }

        public bool IsVisible
        {
            get => isVisible;
            set { isVisible = value; OnPropertyChanged(nameof(IsVisible)); }
        }

        /// <summary>
        /// The value the parameter had on the controller.
        /// </summary>
        public string OriginalValue { get; set; }

        public bool DoBlankValueValidation { get; set; }

        public bool ErrorMessageVisible
        {
            get => errorMessageVisible;
            set { errorMessageVisible = value; OnPropertyChanged(nameof(ErrorMessageVisible)); }
        }
    }
}
