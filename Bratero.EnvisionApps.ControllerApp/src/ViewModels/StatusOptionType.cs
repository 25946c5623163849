namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{

    /// <summary>
    /// Enum to represent various status options to filter data
    /// </summary>
    public enum StatusOptionType
    {
        /// <summary>
        /// Each value equals the number of days it covers, so it can be used directly as a day
        /// count, for example 7 for Last 7 days.
        /// </summary>
        [DisplayName("Last day")]
        LastDay = 1,
        [DisplayName("Last 7 days")]
        Last7Days = 7,
        [DisplayName("Last 30 days")]
        Last30Days = 30,
        [DisplayName("Last 60 days")]
        Last60Days = 60
    }
}
