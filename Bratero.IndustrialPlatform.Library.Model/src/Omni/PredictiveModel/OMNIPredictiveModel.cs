namespace Bratero.IndustrialPlatform.Library.Model.Omni.PredictiveModel
{
    using System;

    /// <summary>
    /// Omni Predictive Model
    /// </summary>
    public class OMNIPredictiveModel
    {

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>
        /// The date.
        /// </value>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the measure identifier.
        /// </summary>
        /// <value>
        /// The measure identifier.
        /// </value>
        public int MeasureId { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public double? Value { get; set; }

        /// <summary>
        /// Gets or sets the instance identifier.
        /// </summary>
        /// <value>
        /// The instance identifier.
        /// </value>
        public int InstanceId { get; set; }

        /// <summary>
        /// Gets or sets the asset type identifier.
        /// </summary>
        /// <value>
        /// The asset type identifier.
        /// </value>
        public string AssetTypeId { get; set; }

        /// <summary>
        /// Gets or sets the context pointid.
        /// </summary>
        /// <value>
        /// The context pointid.
        /// </value>
        public long ContextPointid { get; set; }

        /// <summary>
        /// Gets or sets the type identifier.
        /// </summary>
        /// <value>
        /// The type identifier.
        /// </value>
        public int TypeId { get; set; }

        /// <summary>
        /// Gets or sets the sub type identifier.
        /// </summary>
        /// <value>
        /// The sub type identifier.
        /// </value>
        public int SubTypeId { get; set; }

    }
}
