namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    /// <summary>
    /// Lower-case names bind to matching JSON keys; renaming them changes serialization.
    /// </summary>
    public class StuiMapping
    {
        /// <summary>
        /// Gets or sets the source Stui Id
        /// </summary>
        public int sourceStuiId { get; set; }

        /// <summary>
        /// Gets or sets the target Stui Id to which incoming Stui id is to be mapped.
        /// </summary>
        public int targetStuiId { get; set; }
    }
}
