/*
 * How inventory is measured: by volume (the default, 0), by mass or by count.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum InventoryType
    {
        Volume = 0,
        Mass = 1,
        Count = 2
    }
}
