namespace Bratero.EnvisionPlatform.Library.Base.MultiConfig
{
    /// <summary>
    /// State of a controller configuration request; numbers as in the CorePlatform copy.
    /// </summary>
    public enum LiteConfigRequestStatusType
    {
        InProgress = 1,
        Failed,
        Completed
    }
}
