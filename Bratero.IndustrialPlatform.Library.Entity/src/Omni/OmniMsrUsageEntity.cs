namespace Bratero.IndustrialPlatform.Library.Entity.Omni
{
    /// <summary>
    /// OmniMsrUsageEntity stores information about units used in each measurements.
    /// </summary>
    public class OmniMsrUsageEntity
    {
        /// <summary>
        /// Gets or sets UnitUsageId
        /// </summary>
        /// <value>
        /// UnitUsageId corresponds to each unit associated with measurement.
        /// </value>
        public int UnitUsageId { get; set; }

        /// <summary>
        /// Gets or sets Application
        /// </summary>
        /// <value>
        /// Application correponds to application where unit is used
        /// with the measurement.
        /// </value>
        public string Application { get; set; }

        /// <summary>
        /// Gets or sets Usage
        /// </summary>
        /// <value>
        /// Usage corresponds to to what measurement unit is used for.
        /// e.g. Filtrate - Total (kWh) is application, Filtrate is usage,
        /// Total/kWh unit.
        /// </value>
        public string Usage { get; set; }

        /// <summary>
        /// Gets or sets MeasurementId
        /// </summary>
        /// <value>
        /// MeasurementId corresponds to Id of the measurement to which
        /// unit is associated.
        /// </value>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets Unit
        /// </summary>
        /// <value>
        /// Unit corresponds to Unit used for measurement.
        /// </value>
        public string Unit { get; set; }

        /// <summary>
        /// Gets or sets SignificantDisplayDigits
        /// </summary>
        /// <value>
        /// SignificantDisplayDigits corresponds to number of significant digits
        /// in unit of measurement.
        /// </value>
        public int SignificantDisplayDigits { get; set; }

        /// <summary>
        /// Parameterless form leaves strings null and ints at 0, including
        /// SignificantDisplayDigits, which then reads as zero digits rather than as unset.
        /// </summary>
        public OmniMsrUsageEntity() { }

        /// <summary>
        /// OmniMsrUsageEntity constructor that intializes all the member variables of the class.
        /// </summary>
        /// <param name="unitUsageId"></param>
        /// <param name="application"></param>
        /// <param name="usage"></param>
        /// <param name="measurementId"></param>
        /// <param name="unit"></param>
        /// <param name="significantDisplayDigits"></param>
        public OmniMsrUsageEntity
        (
            int unitUsageId,
            string application,
            string usage,
            long measurementId,
            string unit,
            int significantDisplayDigits
        )
        {
            // Plain assignment of every field. No range check is made on SignificantDisplayDigits
            // or on the ids.
            UnitUsageId = unitUsageId;
            Application = application;
            Usage = usage;
            MeasurementId = measurementId;
            Unit = unit;
            SignificantDisplayDigits = significantDisplayDigits;
        }
    }
}
