namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System.Collections.Generic;

    /// <summary>
    /// The Data Category model.
    /// </summary>
    public class DataCategory
    {
        ///<summary>
        /// Gets or sets the default US unit of measure.
        /// </summary>
        public UnitOfMeasure DefaultUSUnitOfMeasure { get; set; }

        ///<summary>
        /// Gets or sets the default metric unit of measure.
        /// </summary>
        public UnitOfMeasure DefaultMetricUnitOfMeasure { get; set; }

        ///<summary>
        /// Gets or sets the default unit of measure.
        /// </summary>
        public IEnumerable<UnitOfMeasure> DefaultUnitOfMeasure { get; set; }
    }
}
