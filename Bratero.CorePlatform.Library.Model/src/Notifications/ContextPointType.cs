namespace Bratero.CorePlatform.Library.Model.Notifications
{
    /// <summary>
    /// This structure is used to establish the context point type in this subscription
    /// </summary>
    public enum ContextPointType
    {
        /// <summary>
        /// Company
        /// </summary>
        Enterprise,

        /// <summary>
        /// Site
        /// </summary>
        Site,
    }
}
