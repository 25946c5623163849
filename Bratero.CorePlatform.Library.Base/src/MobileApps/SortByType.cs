/*
 * Sort keys: alarm time (1) or customer name (2); zero matches none.
 */
namespace Bratero.CorePlatform.Library.Base.MobileApps
{
    public enum SortByType
    {
        AlarmOnTime = 1,
        CustomerName = 2
    }
}
