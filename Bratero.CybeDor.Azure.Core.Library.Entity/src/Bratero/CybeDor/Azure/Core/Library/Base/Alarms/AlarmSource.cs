namespace Bratero.CybeDor.Azure.Core.Library.Base.Alarms
{
    /// <summary>
    /// Source an alarm recipient subscribes to. Values are read from the database and cast to this
    /// enum unchecked; no code names a member, so none is declared.
    /// </summary>
    public enum AlarmSource
    {
    }
}
