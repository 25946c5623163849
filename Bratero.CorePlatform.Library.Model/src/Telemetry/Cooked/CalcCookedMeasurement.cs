using System; //Needed for inner types
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Cooked measurement that also carries a running sum and count for averaging.
    /// </summary>
    [DataContract]
    public class CalcCookedMeasurement : CookedMeasurement
    {
        #region " Public Properties "

        /// <summary>
        /// Gets or sets the total sum of value
        /// </summary>
        /// <value>
        /// The total sum of the value
        /// </value>
        [DataMember(EmitDefaultValue = false)]
        public double? AvgTotal { get; set; }

        /// <summary>
        /// Gets or sets the count is considered
        /// </summary>
        /// <value></value>
        [DataMember(EmitDefaultValue = false)]
        public int? AvgCount { get; set; }

        /// <summary>
        /// Gets or sets the time from when this record will be considered
        /// </summary>
        /// <value>
        /// The datetime from when the record sum has to be considered
        /// </value>
        [DataMember]
        public DateTime MeasureDate { get; set; }
        #endregion
    }
}
