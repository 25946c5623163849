namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumerator to hold Asset Type Legionella test results
    /// </summary>
    public enum AssetTypeLegionellaTestResults
    {
        /// <summary>
        /// Legionella on Asset (Non-Detect)
        /// </summary>
        NonDetect = 0,

        /// <summary>
        /// Past Due Sample Date on Asset
        /// </summary>
        PastDueSample = 1,

        /// <summary>
        /// Pending Re-Sample on Asset
        /// </summary>
        PendingResample = 2,

        /// <summary>
        /// Positive Legionella Reading on Asset
        /// </summary>
        Positive = 3
    }
}
