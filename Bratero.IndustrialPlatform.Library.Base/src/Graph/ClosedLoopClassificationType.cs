using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumeration Containing the Asset Classification for Closed Loops
    /// </summary>
    public enum ClosedLoopClassificationType
    {
        /// <summary>
        /// Not Selected
        /// </summary>
        [Description("Not Selected")]
        NotSelected = 0,

        /// <summary>
        /// Aluminum Chilled
        /// </summary>
        [Description("Aluminum Chilled")]
        AluminumChilled = 1,

        /// <summary>
        /// Aluminum HotBoiler
        /// </summary>
        [Description("Aluminum Hot/Boiler")]
        AluminumHotBoiler = 2,

        /// <summary>
        /// Hot (>140F; >60C)
        /// </summary>
        [Description("Hot (>140°F; >60°C)")]
        Hot_Above140F_60C = 3,

        /// <summary>
        /// Intermediate (60F < T < 140F; 15C < T < 60C
        /// </summary>
        [Description("Intermediate (60°F < T < 140°F; 15°C < T < 60°C)")]
        Intermediate_60To140F_15To60C = 4,

        /// <summary>
        /// Chilled (<60F; <15C)
        /// </summary>
        [Description("Chilled (<60°F; <15°C)")]
        Chilled_Below60F_15C = 5,

        /// <summary>
        /// Process Chilled
        /// </summary>
        [Description("Process Chilled")]
        ProcessChilled = 6,
    }
}
