/*
 * Adds to the lite favorite entity an IsMyFavorite flag, the sharer, and a CreatedBy record that
 * starts as an empty UserLight rather than null.
 */
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialPlatform.Library.Entity.DataVisualization;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Model (POCO object) of Favorite Lite.
/// </summary>
public class FavoriteLite : FavoriteLiteEntity
{
    public bool IsMyFavorite { get; set; }
    public SharedBy SharedBy { get; set; }
    public UserLight CreatedBy { get; set; } = new UserLight();
}
