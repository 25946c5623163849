/*
 * Holds three bindable switches, one per alarm criticality. Each setter goes through Prism's
 * SetProperty, which raises PropertyChanged only when the value differs, so bound switches and the
 * list react to real changes only.
 */
using Prism.Mvvm;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// Which alarm criticalities the alarm list shows (the filter page's switches).
    /// </summary>
    public class Filter : BindableBase
    {
        /// <summary>
        /// All three start false, as bool fields do.
        /// </summary>
        bool showSuperCriticalAlarms;
        bool showCriticalAlarms;
        bool showNonCriticalAlarms;

        public bool ShowSuperCriticalAlarms
        {
            get => showSuperCriticalAlarms;
            set => SetProperty(ref showSuperCriticalAlarms, value);
        }

        public bool ShowCriticalAlarms
        {
            get => showCriticalAlarms;
            set => SetProperty(ref showCriticalAlarms, value);
        }

        public bool ShowNonCriticalAlarms
        {
            get => showNonCriticalAlarms;
            set => SetProperty(ref showNonCriticalAlarms, value);
        }
    }
}
