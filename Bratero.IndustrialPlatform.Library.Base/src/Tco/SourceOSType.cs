namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the type of the operating system available.
    /// </summary>
    public enum SourceOSType
    {
        /// <summary>
        /// Default
        /// </summary>
        None = 0,

        /// <summary>
        /// The Windows
        /// </summary>
        Windows,

        /// <summary>
        /// The Android
        /// </summary>
        Android,

        /// <summary>
        /// The iOS
        /// </summary>
        IOS
    }
}
