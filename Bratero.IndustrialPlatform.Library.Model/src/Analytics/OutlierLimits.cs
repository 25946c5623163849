namespace Bratero.IndustrialPlatform.Library.Model.Analytics
{
    /// <summary>
    /// OutlierLimits
    /// </summary>
    public class OutlierLimits
    {
        /// <summary>
        /// Gets or sets the lower limit.
        /// </summary>
        /// <value>
        /// The lower limit.
        /// </value>
        public double LowerLimit { get; set; }

        /// <summary>
        /// Gets or sets the upper limit.
        /// </summary>
        /// <value>
        /// The upper limit.
        /// </value>
        public double UpperLimit { get; set; }
    }
}
