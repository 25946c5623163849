/*
 * Extends the stored favorite entity with the user who shared it and its graph parameters, which
 * start as a new empty GraphParams rather than null.
 */
using Bratero.IndustrialPlatform.Library.Entity.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Model (POCO object) of Favorite.
/// </summary>
public class Favorite : FavoriteEntity
{
    public SharedBy SharedBy { get; set; }

    public GraphParams GraphParams { get; set; } = new GraphParams();
}
