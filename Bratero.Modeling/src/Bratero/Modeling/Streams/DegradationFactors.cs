namespace Bratero.Modeling.Streams
{
    /// <summary>
    /// Degradation factors 
    /// </summary>
    public enum DegradationFactors
    {
        /// <summary>
        /// None degradation factor
        /// </summary>
        None = 0,

        /// <summary>
        /// Chlorine degradation factor
        /// </summary>
        Chlorine = 1,

        /// <summary>
        /// Bromine degradation factor
        /// </summary>
        Bromine = 2,

        /// <summary>
        /// Chlorine dioxide degradation factor
        /// </summary>
        ChlorineDioxide = 3
    }
}
