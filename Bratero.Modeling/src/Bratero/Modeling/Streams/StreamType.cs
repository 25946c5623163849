namespace Bratero.Modeling.Streams
{
    /// <summary>
    /// Type of stream.
    /// </summary>
    /// <remarks>Enum values have to be in line with TWorkSheetType used in WebAgent.
    /// If you modify this enum - verify that it matches with the database schema</remarks>
    public enum StreamType
    {
        /// <summary>
        /// Feed water.
        /// </summary>
        Water = 0,

        /// <summary>
        /// Treated water.
        /// </summary>
        Product = 1 //// Use only Water and Product stream type. No other streams in Worksheet. Check MemberData.ChemicalData.Stream.StreamType to verify all stream types    
    }
}
