namespace Bratero.IndustrialPlatform.Library.Model.Analytics
{
    /// <summary>
    /// AnalyticalModelMappingConfigs
    /// </summary>
    public class AnalyticalModelMappingConfigs
    {
        /// <summary>
        /// Gets or sets the type of the agg.
        /// </summary>
        /// <value>
        /// The type of the agg.
        /// </value>
        public string AggType { get; set; }
    }
}
