/*
 * StuiType categories run from 0 (NA, the default) through 28; value 2 is skipped, so Rate is 1
 * and Product is 3.
 */
namespace Bratero.CorePlatform.Library.Base.Measurement
{
    public enum StuiType
    {
        NA = 0,
        Rate = 1,
        Product = 3,
        Event = 4,
        Asset = 5,
        GasQuality = 6,
        Metal = 7,
        Relay = 8,
        CyclesBasis = 9,
        Count = 10,
        CondensateReturnBasis = 11,
        ROIType = 12,
        FrequencyRange = 13,
        Currency = 14,
        AmineComponent = 15,
        AcidGas = 16,
        Ingredient = 17,
        Alarm = 18,
        Microorganism = 19,
        CumulativelyMonitoredItem = 20,
        ViscosityCupSize = 21,
        RetentionItem = 22,
        ItemRemoved = 23,
        ProductionItem = 24,
        IncubationTemperature = 25,
        ProductionItem_NormalizedVolume = 26,
        StreamComponent = 27,
        /// <summary>
        /// Ints outside 0 to 28, or equal to 2, still cast without error but match no member;
        /// Enum.IsDefined detects them.
        /// </summary>
        SessileLegionella = 28
    }
}
