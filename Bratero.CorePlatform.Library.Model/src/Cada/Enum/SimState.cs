/*
 * SIM states numbered 1 to 4; the default value 0 matches none of them.
 */
namespace Bratero.CorePlatform.Library.Model.Cada.Enum
{
    public enum SimState
    {
        Activated = 1,
        Deactivated = 2, 
        Inventory = 3,
        Purged = 4
    }
}
