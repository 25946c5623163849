namespace Bratero.CybeDor.Azure.Core.Library.Base.Alarms
{
    /// <summary>
    /// Criticality of a controller alarm. It arrives as the byte IsCritical, so 0 is not critical
    /// and 1 critical.
    /// </summary>
    public enum AlarmCriticality
    {
        NonCritical = 0,
        Critical = 1,
        Warning = 2,
        Information = 3,
        SuperCritical = 4
    }
}
