namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for TCO context point category id
    /// </summary>
    public enum TcoContextPointCategoryId
    {
        /// <summary>
        /// NotApplicable category
        /// </summary>
        NotApplicable = 1,

        /// <summary>
        /// Preteratement category
        /// </summary>
        PreTreatement,

        /// <summary>
        /// Steam category
        /// </summary>
        Steam,

        /// <summary>
        /// Process category
        /// </summary>
        Process,

        /// <summary>
        /// Cooling category
        /// </summary>
        Cooling,

        /// <summary>
        /// Post treatment category
        /// </summary>
        PostTreatment,

        /// <summary>
        /// Chemical category
        /// </summary>
        Chemical,

        /// <summary>
        /// Global Food And Beverage category
        /// </summary>
        GlobalFoodAndBeverage,

        /// <summary>
        /// Packaging category
        /// </summary>
        Packaging,

        /// <summary>
        /// Waste water category
        /// </summary>
        WasteWater,

        /// <summary>
        /// Heavy metal category
        /// </summary>
        HeavyMetal,

        /// <summary>
        /// Down stream category
        /// </summary>
        DownStream,

        /// <summary>
        /// General category
        /// </summary>
        General,

        /// <summary>
        /// Industry specific category
        /// </summary>
        IndustrySpecific,

        /// <summary>
        /// ReverseOsmosis category
        /// </summary>
        ReverseOsmosis,

        /// <summary>
        /// Dairy category
        /// </summary>
        Dairy,

        /// <summary>
        /// Primary Metal category
        /// </summary>
        PrimaryMetal
    }
}
