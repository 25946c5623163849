namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    /// <summary>
    /// Node kind in the user notification configuration tree.
    /// No caller names a member, so none is declared.
    /// </summary>
    public enum NotificationCategory
    {
    }
}
