/*
 * Alarm limit kinds numbered 1 to 5, each carrying a DisplayName text.
 */
namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public enum AlarmLimitTypes
    {
        [DisplayName(" High Failsafe")]
        HighFailSafe = 1,

        [DisplayName("High")]
        High = 2,

        [DisplayName("Low")]
        Low = 3,

        [DisplayName("Low Failsafe")]
        LowFailSafe = 4,

        /// <summary>
        /// MaxMinValueValidator compares LimitType against this display name and also uses it as
        /// the default LimitType.
        /// </summary>
        [DisplayName("Pump Timeout")]
        PumpTimeout = 5
    }
}
