namespace Bratero.IndustrialPlatform.Library.Base.BatchCalculation
{
    /// <summary>
    /// enum for BatchCalculationOperation
    /// </summary>
    public enum BatchCalculationOperation
    {
        /// <summary>
        /// This refers to insert/update/upsert a batch calculation
        /// </summary>
        Calculate,

        /// <summary>
        /// This refers to delete a batch calculation
        /// </summary>
        Delete
    }
}
