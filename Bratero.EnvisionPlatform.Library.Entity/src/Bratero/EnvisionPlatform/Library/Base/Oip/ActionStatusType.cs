namespace Bratero.EnvisionPlatform.Library.Base.Oip
{
    /// <summary>
    /// State of a recommended action. Deferred, Open and Closed keep the numbers of the CorePlatform copy (Base.WaterServices.ActionStatusType); the app also asks for recommended and completed actions.
    /// </summary>
    public enum ActionStatusType
    {
        Recommend = 0,
        Deferred = 1,
        Open = 2,
        Completed = 3,
        Closed = 4
    }
}
