using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumeration which includes the region types based on the geographical area
    /// </summary>
    public enum RegionType
    {
        /// <summary>
        /// Europe Region
        /// </summary>
        [Description("EUROPE")]
        Europe = 0,

        /// <summary>
        /// North america Region
        /// </summary>
        [Description("NORTH AMERICA")]
        NorthAmerica = 1,

        /// <summary>
        /// Greater China Region
        /// </summary>
        [Description("GREATER CHINA")] 
        Pacific = 2,

        /// <summary>
        /// Latin America Region
        /// </summary>
        [Description("LATIN AMERICA")]
        Latinamerica = 3,

        /// <summary>
        /// Middle East and Africa Region
        /// </summary>
        [Description("MEA")]
        MidEastAfrica = 4,

        /// <summary>
        /// Asian Pacific Excluding Greater China
        /// </summary>
        [Description("AP REGION EXCLUDING GREATER CHINA")]
        GreaterChina = 5,
    }
}
