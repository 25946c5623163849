namespace Bratero.IndustrialPlatform.Library.Model.Omni.PredictiveModel
{
    using System;

    /// <summary>
    /// PredictiveModelOmni
    /// </summary>
    public class PredictiveModelOmni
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
        /// Gets or sets the stui identifier.
        /// </summary>
        /// <value>
        /// The stui identifier.
        /// </value>
        public int StuiId { get; set; }

        /// <summary>
        /// Gets or sets the type of the stui.
        /// </summary>
        /// <value>
        /// The type of the stui.
        /// </value>
        public int StuiTypeId { get; set; }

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
        /// Gets or sets the name of the measurement.
        /// </summary>
        /// <value>
        /// The name of the measurement.
        /// </value>
        public string MeasurementName { get; set; }
          
        /// <summary>
        /// This is kept as a string, unlike the numeric InstanceId above, so it may hold an
        /// incoming instance label rather than a number.
        /// </summary>
        public string IncomingInstance { get;set; }

        /// <summary>
        /// This is a string here, matching the same property in OMNIPredictiveModel.
        /// </summary>
        public string AssetTypeId { get; set; }

        /// <summary>
        /// This is a long, like other context point ids in these models.
        /// </summary>
        public long ContextPointid { get; set; }

        /// <summary>
        /// The type id and the sub type id together mirror the TypeId and SubTypeId pair in
        /// OMNIPredictiveModel.
        /// </summary>
        public int TypeId { get; set; }

        public int SubTypeId { get; set; }

        /// <summary>
        /// This is left null unless a caller sets it.
        /// </summary>
        public string ContextPointName { get; set; }
    }

}
