/*
 * Wraps a single long ContextPointId as a one-field row.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class InventoryCosmosCpIds
    {
        public long ContextPointId { get; set; }
    }
}
