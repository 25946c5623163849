namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumerator holding the Inventory Target Usage Types values.
    /// </summary>
    public enum InventoryTargetUsageType
    {
        /// <summary>
        /// Target Usage total and calculations are based on a Day.
        /// </summary>
        Day = 0,

        /// <summary>
        /// Target Usage total and calculations are based on a Week.
        /// </summary>
        Week = 1,

        /// <summary>
        /// Target Usage total and calculations are based on a Month.
        /// </summary>
        Month = 2,

        /// <summary>
        /// Target Usage total and calculations are based on a Year.
        /// </summary>
        Year = 3,

        /// <summary>
        /// Target Usage total and calculations are based on a Slug.
        /// </summary>
        Slug = 4
    }
}
