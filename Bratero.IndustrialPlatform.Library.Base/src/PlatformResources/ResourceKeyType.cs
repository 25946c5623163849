namespace Bratero.IndustrialPlatform.Library.Base.PlatformResources
{
    /// <summary>
    /// Enum for resource key type
    /// </summary>
    public enum ResourceKeyType
    {
        /// <summary>
        /// The none
        /// </summary>
        None,

        /// <summary>
        /// The short with stui and unit
        /// </summary>
        ShortWithStuiAndUnit,

        /// <summary>
        /// The with stui and unit
        /// </summary>
        WithStuiAndUnit,

        /// <summary>
        /// The with stui only
        /// </summary>
        WithStuiOnly,
    }
}
