namespace Bratero.EnvisionPlatform.Library.Base.Tco
{
    /// <summary>
    /// Kind of an app notification message. The tree names no member; the stored number is carried as is.
    /// </summary>
    public enum NotificationType
    {
    }
}
