/*
 * Extends the library's manual control with the row text and the values loaded from the
 * controller. The copy constructor copies the library's override, value, time, relay, output,
 * setpoint, input, product, sensor and ratio fields. It then takes the row text and original
 * values from the source only when the source is already this app type. A plain library control
 * instead gets a text built from its relay, override, value and time, and its original values stay
 * zero or null.
 */
using Bratero.EnvisionApps.ControllerApp.Resources;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A loop's manual control as the configurator pages list it, with the text shown for the
    /// chosen override.
    /// </summary>
    public class ManualControl : Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ManualControl
    {
        public ManualControl()
        {
        }

        /// <summary>
        /// A null source throws NullReferenceException at its first read.
        /// </summary>
        public ManualControl(Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ManualControl manualControl)
        {
            ManualOverrideTypeId = manualControl.ManualOverrideTypeId;
            ManualOverrideTypeName = manualControl.ManualOverrideTypeName;
            ManualValueId = manualControl.ManualValueId;
            ManualValueName = manualControl.ManualValueName;
            Hour = manualControl.Hour;
            Minutes = manualControl.Minutes;
            Seconds = manualControl.Seconds;
            RelayTagSuffix = manualControl.RelayTagSuffix;
            RelayName = manualControl.RelayName;
            OutputType = manualControl.OutputType;
            IsChanged = manualControl.IsChanged;
            Setpoint = manualControl.Setpoint;
            InputName = manualControl.InputName;
            ProductName = manualControl.ProductName;
            CurrentSensorValue = manualControl.CurrentSensorValue;
            OutputValue = manualControl.OutputValue;
            Ratio = manualControl.Ratio;
            // Copying an app instance keeps its original values, so a copy made during editing
            // still compares against the controller's values. For a library control with relay
            // "Relay 1", override "Timed", value "ON" and 1 h 5 min 0 s, the else branch gives
            // "Relay 1 - Timed ON, 1 <hrs> 5 <min> 0 <sec>", using the localized unit words.
            if (manualControl is ManualControl appManualControl)
            {
                SelectedManualControlName = appManualControl.SelectedManualControlName;
                OriginalManualOverrideTypeId = appManualControl.OriginalManualOverrideTypeId;
                OriginalManualValueId = appManualControl.OriginalManualValueId;
                OriginalHour = appManualControl.OriginalHour;
                OriginalMinute = appManualControl.OriginalMinute;
                OriginalSeconds = appManualControl.OriginalSeconds;
                OriginalSetpoint = appManualControl.OriginalSetpoint;
                OriginalRatio = appManualControl.OriginalRatio;
            }
            else
            {
                // A loaded control shows the text that ManualControlPageViewModel's Update builds.
                SelectedManualControlName = RelayName + " - " + ManualOverrideTypeName + " " + ManualValueName + ", " + Hour.ToString() + " " + AppResources.txtHrs + " " + Minutes.ToString() + " " + AppResources.txtMin + " " + Seconds.ToString() + " " + AppResources.txtSecond;
            }
        }

        private string selectedManualControlName;

        /// <summary>The row's text; set again by the page's Update, so the row follows it.</summary>
        public string SelectedManualControlName
        {
            get => selectedManualControlName;
            // Raises PropertyChanged on every assignment, even of the same text.
            set
            {
                selectedManualControlName = value;
                OnPropertyChanged(nameof(SelectedManualControlName));
            }
        }

        // The values the manual control had on the controller, to find a change before saving.
        public int OriginalManualOverrideTypeId { get; set; }

        /// <summary>
        /// These stay 0 when the source was a plain library control.
        /// </summary>
        public int OriginalManualValueId { get; set; }

        public int OriginalHour { get; set; }

        public int OriginalMinute { get; set; }

        public int OriginalSeconds { get; set; }

        /// <summary>
        /// Null means no value, which is distinct from zero in the comparison before saving; both
        /// stay null for a plain library source.
        /// </summary>
        public double? OriginalSetpoint { get; set; }

        public double? OriginalRatio { get; set; }
    }
}
