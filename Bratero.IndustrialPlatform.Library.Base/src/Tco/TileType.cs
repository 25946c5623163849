using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the type of tile to be used.
    /// </summary>
    public enum TileType
    {
        /// <summary>
        /// The water
        /// </summary>
        [Description("Water")]
        Water = 0,

        /// <summary>
        /// The waste
        /// </summary>
        [Description("Waste Solid")]
        Waste = 1,

        /// <summary>
        /// The asset
        /// </summary>
        [Description("Capacity - Asset Protection")]
        Asset = 2,

        /// <summary>
        /// The thermal energy
        /// </summary>
        [Description("Energy - Thermal")]
        ThermalEnergy = 3,

        /// <summary>
        /// The air quality
        /// </summary>
        [Description("Energy - Greenhouse Gases")]
        AirQuality = 4,

        /// <summary>
        /// The reliability
        /// </summary>
        [Description("Capacity - Reliability")]
        Reliability = 5,

        /// <summary>
        /// The productivity people
        /// </summary>
        [Description("Productivity - Labor")]
        ProductivityPeople = 6,

        /// <summary>
        /// The profitability
        /// </summary>
        [Description("Increased Production")]
        Profitability = 7,

        /// <summary>
        /// The productivity plant
        /// </summary>
        [Description("Productivity - Plant/Location")]
        ProductivityPlant = 8,

        /// <summary>
        /// The electrical energy
        /// </summary>
        [Description("Energy - Electrical")]
        ElectricalEnergy = 9,

        /// <summary>
        /// The productivity chemistry
        /// </summary>
        [Description("Productivity - Chemistry/Product")]
        ProductivityChemistry = 10,

        /// <summary>
        /// The compliance
        /// </summary>
        [Description("Compliance - Regulatory/Industry")]
        Compliance = 11,

        /// <summary>
        /// The quality product
        /// </summary>
        [Description("Quality - Product")]
        QualityProduct = 12,

        /// <summary>
        /// The productivity raw materials
        /// </summary>
        [Description("Productivity - Raw Materials")]
        ProductivityRawMaterials = 13
    }
}
