/*
 * Inventory measured by volume, mass or count, numbered 0 to 2.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public enum InventoryType
    {
        Volume, Mass, Count
    }
}
