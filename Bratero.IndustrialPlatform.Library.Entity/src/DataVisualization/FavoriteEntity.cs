/*
 * Extends FavoriteLiteEntity with the owner, chart options, timestamps and a deletion flag.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.DataVisualization
{
    public class FavoriteEntity : FavoriteLiteEntity
    {
		public long UserId { get; set; }
		public string? ChartTitle { get; set; }
		public int StdCount { get; set; }
		public bool isSSD { get; set; }
        /// <summary>
        /// Starts as true, unlike the other bool properties, which default to false.
        /// </summary>
        public bool IsDataSmoothing { get; set; } = true;
		public DateTime CreatedOn { get; set; }
		public DateTime ModifiedOn { get; set; }
		public bool IsDeleted { get; set; }

	}
}
