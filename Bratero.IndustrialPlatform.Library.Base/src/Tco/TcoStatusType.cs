namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the type of the TCO status to be used.
    /// </summary>
    public enum TcoStatusType : short
    {
        /// <summary>
        /// The active
        /// </summary>
        Active = 0,

        /// <summary>
        /// The archived
        /// </summary>
        Archived = 1
    }
}
