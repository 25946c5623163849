namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Mining product categories
    /// </summary>
    public enum MiningProductCategoryTypes
    {
        /// <summary>
        /// The default category is CaCO3_Calcite, which is 0.
        /// </summary>
        CaCO3_Calcite = 0,
        CaSO4_Gypsum = 1,
    }

    /// <summary>
    /// Mining product types
    /// </summary>
    public enum MiningProductType
    {
        /// <summary>
        /// The default type is Polymer, which is 0.
        /// </summary>
        Polymer = 0,
        Phosphate = 1,
        PhosphateAndPoly = 2,
    }
}
