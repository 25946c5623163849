namespace Bratero.EnvisionPlatform.Library.Base.Tco
{
    /// <summary>
    /// How often an app notification message is shown. The tree names no member; the stored number is carried as is.
    /// </summary>
    public enum NotificationFrequency
    {
    }
}
