namespace Bratero.CybeDor.Azure.Core.Library.Base.Alarms
{
    /// <summary>
    /// Kind of user alarm notification. Values are read from the database and cast to this enum
    /// unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum AlarmNotificationType
    {
    }
}
