namespace Bratero.IndustrialPlatform.Library.Entity.DataVisualization
{
	/// <summary>
	/// Base type for FavoriteEntity, holding the fields both share.
	/// </summary>
	public class FavoriteLiteEntity
	{

        public string? FavoriteName { get; set; }

		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		public string Id { get; set; } = string.Empty; //entity id

		/// <summary>
		/// where the entity was created from. 
		/// </summary>
		public string Description { get; set; }= string.Empty; //it is equip name.
		
		public string? SearchTerm { get; set; }

		public long? SiteId { get; set; }

	}
}
