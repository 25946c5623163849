namespace Bratero.IndustrialPlatform.Library.Base.Recommendation
{
    /// <summary>
    /// Enum represents various operation.
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// The add
        /// </summary>
        Insert,

        /// <summary>
        /// The modify
        /// </summary>
        Update,

        /// <summary>
        /// The delete
        /// </summary>
        Delete
    }
}
