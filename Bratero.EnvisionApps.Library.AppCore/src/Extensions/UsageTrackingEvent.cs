namespace Bratero.EnvisionPlatform.Library.Base.Community
{
    /// <summary>
    /// The kind of usage-tracking record (UsageTracking.EventType); UsageTrackingExtension.Fill
    /// records no screen orientation for AppLogout.
    /// </summary>
    public enum UsageTrackingEvent : short
    {
        AppLogout
    }
}
