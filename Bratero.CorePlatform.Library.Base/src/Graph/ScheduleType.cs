/*
 * Schedule frequencies coded 0 to 4; an unset value reads as Daily.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum ScheduleType
    {
        Daily = 0,
        Weekly = 1,
        Seasonal = 2,
        Monthly = 3,
        OnDemand = 4
    }
}
