namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the label style.
    /// </summary>
    public enum LabelStyle
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal,

        /// <summary>
        /// Bold
        /// </summary>
        Bold
    }
}
