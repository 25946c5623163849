
namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization {
    /// <summary>
    /// Common fields of a saved search favorite. Id starts as an empty string rather than null, so
    /// a new favorite can be sent before any id is assigned.
    /// </summary>
    public class FavoriteBase {
        /// <summary>
        /// Id of the dashboard.
        /// </summary>
        public string Id { get; set; } = string.Empty;

        /// <summary>
        /// Favorite name
        /// </summary>
        public string FavoriteName { get; set; }

        /// <summary>
        /// Search term
        /// </summary>
        public string SearchTerm { get; set; }

        /// <summary>
        /// Shared By
        /// </summary>
        public SharedBy SharedBy { get; set; }

        /// <summary>
        /// Identifier for site
        /// </summary>
        public long SiteId { get; set; }
    }
}
