namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    /// <summary>
    /// Maps a textual answer to a number; both sides are nullable, so entries missing either must
    /// be skipped by readers.
    /// </summary>
    public class TranscendanceMapping
    {
        /// <summary>
        /// Gets or sets the answer text as string
        /// </summary>
        public string? answerText { get; set; }

        /// <summary>
        /// Gets or sets the value as double
        /// </summary>
        public double? value { get; set; }
    }
}
