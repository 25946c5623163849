namespace Bratero.CybeDor.Azure.Core.Library.Base.Alarms
{
    /// <summary>
    /// Kind of request logged in an alarm message history
    /// (SACAlarmMessageHistoryEntity.RequestType).
    /// </summary>
    public enum ActionRequestType
    {
        Comment = 1
    }
}
