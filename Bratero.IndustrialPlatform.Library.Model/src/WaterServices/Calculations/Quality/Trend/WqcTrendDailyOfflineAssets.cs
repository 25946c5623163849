namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System;

    /// <summary>
    /// One day of an asset's offline trend. OfflineHours is nullable and is not set by the
    /// constructor.
    /// </summary>
    public class WqcTrendDailyOfflineAssets
    {
        /// <summary>
        /// Gets or sets the OfflineDate.
        /// </summary>
        public DateTime OfflineDate { get; set; }

        /// <summary>
        /// Gets or sets the IsOffline.
        /// </summary>
        public int? IsOffline { get; set; }

        /// <summary>
        /// Gets or sets the OfflineHours.
        /// </summary>
        public decimal? OfflineHours { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendDailyOfflineAssets"/> class.
        /// </summary>
        public WqcTrendDailyOfflineAssets()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendDailyOfflineAssets"/> class.
        /// </summary>
        /// <param name="offlineDate">Offline date.</param>
        /// <param name="isOffline">Is Offline.</param>
        public WqcTrendDailyOfflineAssets(DateTime offlineDate, int isOffline)
        {
            // IsOffline is stored as an int rather than a bool. OfflineHours stays null here.
            OfflineDate = offlineDate;
            IsOffline = isOffline;
        }
    }
}
