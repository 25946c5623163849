/*
 * Interval kinds coded 1 to 9: codes 1 to 8 share the Tcd prefix and WBIForecast is 9; zero
 * matches none.
 */
namespace Bratero.CorePlatform.Library.Base.Interval
{
    public enum IntervalType
    {
        TcdBatch = 1,
        TcdStep = 2,
        TcdProduct = 3,
        TcdWaterUsage = 4,
        TcdEnergyUsage = 5,
        TcdCustomer = 6,
        TcdAlarm = 7,
        TcdRedFlag = 8,
        WBIForecast = 9
    }
}
