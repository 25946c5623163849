using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumerator holding the WaterBalance asset type values.
    /// </summary>
    public enum WaterBalanceAssetType
    {
        /// <summary>
        /// Mining thickener type assset
        /// </summary>
        [Description("Mining Thickener")]
        MiningThickener = 116,

        /// <summary>
        /// Pond type assset
        /// </summary>
        [Description("Pond")]
        Pond = 135,

        /// <summary>
        /// PAP Evaporator type assset
        /// </summary>
        [Description("PAP Evaporator")]
        PAPEvaporator = 359
    }
}
