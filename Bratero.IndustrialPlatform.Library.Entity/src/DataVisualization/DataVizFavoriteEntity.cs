/*
 * Stores a named favorite owned by a user, keyed by a numeric id, together with a document GUID
 * held as a string.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.DataVisualization
{
    public class DataVizFavoriteEntity
    {
        public long DataVizFavoritesId { get; set; }
        /// <summary>
        /// Defaults to an empty string so the non-nullable property is never null on a
        /// default-constructed object.
        /// </summary>
        public string CosmosDbGuid { get; set; } = string.Empty;
        public string? FavoriteName { get; set; }
        public long OwnerId { get; set; }


        public DataVizFavoriteEntity()
        {
        }

        public DataVizFavoriteEntity(long dataVizFavoritesId, string cosmosDbGuid, string? favoriteName, long ownerId)
        {
            CosmosDbGuid = cosmosDbGuid;
            DataVizFavoritesId = dataVizFavoritesId;
            FavoriteName = favoriteName;
            OwnerId = ownerId;
        }
    }
}
