using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Lims
{
    /// <summary>
    /// Enumeration containing the context point names used to identify LIMS samples. 
    /// All available <code>LIMS_Data_Reading</code> values are in this enumeration. 
    /// </summary>
    public enum LimsDataSourceContextPointName
    {
        ///<summary>
        /// DCW
        ///</summary>
        [Description("DCW")]
        DCW = 0,

        ///<summary>
        /// Generic DCW
        ///</summary>
        [Description("Generic DCW")]
        GenericDCW,

        ///<summary>
        /// Generic DHW
        ///</summary>
        [Description("Generic DHW")]
        GenericDHW,

        ///<summary>
        /// Domestic Cold Water
        ///</summary>
        [Description("Domestic Cold Water")]
        DomesticColdWater,

        ///<summary>
        /// Domestic Hot Water
        ///</summary>
        [Description("Domestic Hot Water")]
        DomesticHotWater,
    }
}
