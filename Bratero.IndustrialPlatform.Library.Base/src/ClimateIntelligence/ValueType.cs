namespace Bratero.IndustrialPlatform.Library.Base.ClimateIntelligence
{
    /// <summary>
    /// Enum for different type of value
    /// </summary>
    public enum ValueType
    {
        /// <summary>
        /// Raw value
        /// </summary>
        Raw=1,
        /// <summary>
        /// Reconciled value
        /// </summary>
        Reconciled=2,
        /// <summary>
        /// Recommendation value
        /// </summary>
        Recommendation=3
    }
}
