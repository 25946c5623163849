namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Performance
{
    /// <summary>
    /// Context point performance counts.
    /// </summary>
    public class ContextPointPerformanceCounts
    {
        /// <summary>
        /// Gets or sets the NoOfContextPoints.
        /// </summary>
        public int NoOfContextPoints { get; set; }

        /// <summary>
        /// Gets or sets the GreenContextPointCount.
        /// </summary>
        public int GreenContextPointCount { get; set; }

        /// <summary>
        /// Gets or sets the YellowContextPointCount.
        /// </summary>
        public int YellowContextPointCount { get; set; }

        /// <summary>
        /// Gets or sets the RedContextPointCount.
        /// </summary>
        public int RedContextPointCount { get; set; }

        /// <summary>
        /// Gets or sets the OfflineContextPointCount.
        /// </summary>
        public int OfflineContextPointCount { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContextPointPerformanceCounts"/>.
        /// </summary>
        public ContextPointPerformanceCounts()
        {
        }
    }
}
