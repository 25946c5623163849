/*
 * Sort directions Ascending 1 and Descending 2; an unset zero matches neither.
 */
namespace Bratero.CorePlatform.Library.Base.MobileApps
{
    public enum SortOrderType
    {
        Ascending = 1,
        Descending = 2
    }
}
