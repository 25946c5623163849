namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    /// Password Generation Model
    /// </summary>
    public class PasswordOfTheDay
    {
        /// <summary>
        /// Result Value
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// Password Generation Status
        /// </summary>
        public PasswordGenerationStatus Status { get; set; }
    }
}
