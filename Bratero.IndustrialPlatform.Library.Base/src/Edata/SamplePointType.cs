namespace Bratero.IndustrialPlatform.Library.Base.Edata
{
    /// <summary>
    /// Enumeration containing eData sample point types.
    /// </summary>
    public enum SamplePointType
    {
        /// <summary>
        /// Asset.
        /// </summary>
        Asset = 1,

        /// <summary>
        /// Asset child.
        /// </summary>
        Asset_Child,

        /// <summary>
        /// Sample point.
        /// </summary>
        SamplePoint
    }
}
