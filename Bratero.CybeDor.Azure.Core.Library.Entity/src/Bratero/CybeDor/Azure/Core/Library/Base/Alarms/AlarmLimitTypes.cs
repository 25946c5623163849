namespace Bratero.CybeDor.Azure.Core.Library.Base.Alarms
{
    /// <summary>
    /// Kind of alarm limit; names and numbers follow the app's own AlarmLimitTypes, which it parses
    /// into this enum by name.
    /// </summary>
    public enum AlarmLimitTypes
    {
        HighFailSafe = 1,
        High = 2,
        Low = 3,
        LowFailSafe = 4,
        PumpTimeout = 5
    }
}
