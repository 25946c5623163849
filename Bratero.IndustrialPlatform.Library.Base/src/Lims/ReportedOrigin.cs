using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Lims
{
    /// <summary>
    /// Enumeration containing reported origin names. 
    /// This is a complete list from SL database Value19-ServicePartAMIORPort table.
    /// </summary>
    public enum ReportedOrigin
    {
        ///<summary>
        /// Generic Domestic Cold Water Sink
        ///</summary>
        [Description("Generic DCW Sink:")]
        Generic_Domestic_Cold_Water_Sink = 1,

        ///<summary>
        /// Generic Domestic Hot Water Sink
        ///</summary>
        [Description("Generic DHW Sink:")]
        Generic_Domestic_Hot_Water_Sink = 2,

        ///<summary>
        /// Generic Domestic Cold Water Shower
        ///</summary>
        [Description("Generic DCW Shower:")]
        Generic_Domestic_Cold_Water_Shower = 3,

        ///<summary>
        /// Generic Domestic Hot Water Shower
        ///</summary>
        [Description("Generic DHW Shower:")]
        Generic_Domestic_Hot_Water_Shower = 4,

        ///<summary>
        /// Generic Domestic Cold Water Tub
        ///</summary>
        [Description("Generic DCW Tub:")]
        Generic_Domestic_Cold_Water_Tub = 5,

        ///<summary>
        /// Generic Domestic Hot Water Tub
        ///</summary>
        [Description("Generic DHW Tub:")]
        Generic_Domestic_Hot_Water_Tub = 6
    }
}
