namespace Bratero.Modeling.UnitOperation.OTO
{
    /// <summary>
    /// Metric categories
    /// </summary>
    public enum OTOMetricCategory
    {
        /// <summary>
        /// The default category is Corrosion, which is 0.
        /// </summary>
        Corrosion = 0,
        Scale = 1,
        Microbio = 2,
    }

    /// <summary>
    /// Metric model ids
    /// </summary>
    public enum OTOMetricModelID
    {
        /// <summary>
        /// This is the only model id and the default value.
        /// </summary>
        CaCO3Scaling = 0,
    }
}
