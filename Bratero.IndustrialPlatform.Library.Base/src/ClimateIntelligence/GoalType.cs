namespace Bratero.IndustrialPlatform.Library.Base.ClimateIntelligence
{
    /// <summary>
    /// Enum for intelligence goal Type
    /// </summary>
    public enum GoalType
    {
        /// <summary>
        /// Carbon Emission Type
        /// </summary>
        CarbonEmissions=1,
        /// <summary>
        /// Carbon intensity Type
        /// </summary>
        CarbonIntensity=2,
        /// <summary>
        /// Production Type
        /// </summary>
        Production=3,
        /// <summary>
        /// Utility Cost Type
        /// </summary>
        UtilityCost=4
    }
}
