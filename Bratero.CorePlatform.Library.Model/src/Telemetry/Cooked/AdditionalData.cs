using System;
using System.Linq;
using Bratero.CorePlatform.Library.Base.EData;
using Bratero.CorePlatform.Library.Model.Telemetry.Lims;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Source details carried with a measurement value: what arrived, where it came from and who
    /// changed it.
    /// </summary>
    public class AdditionalData
    {
        #region " Public Properties "

        /// <summary>
        /// Gets or sets the incoming value.
        /// </summary>
        /// <value>
        /// The incoming value.
        /// </value>
        public string IncomingValue { get; set; }

        /// <summary>
        /// Gets or sets the incoming unit.
        /// </summary>
        /// <value>
        /// The incoming unit.
        /// </value>
        public string IncomingUnit { get; set; }

        /// <summary>
        /// Gets or sets the incoming analysis.
        /// </summary>
        /// <value>
        /// The incoming analysis.
        /// </value>
        public string IncomingAnalysis { get; set; }

        /// <summary>
        /// Unit abbreviation of the incoming datapoint, currently populated only by the batch processor
        /// </summary>
        public string IncomingUnitAbbreviation { get; set; }

        /// <summary>
        /// Gets or sets the test number.
        /// </summary>
        /// <value>
        /// The test number.
        /// </value>
        public string TestNumber { get; set; }

        /// <summary>
        /// Gets or sets the qualifier
        /// </summary>
        /// <value>
        /// The qualifier
        /// </value>
        public string Qualifier { get; set; }

        /// <summary>
        /// Gets or sets the source of the datapoint
        /// </summary>
        public ReadingSourceApplication ReadingSourceApplication { get; set; }

        /// <summary>
        /// Gets or sets the type of the data operation
        /// </summary>
        public DataOperationType DataOperationType { get; set; }

        /// <summary>
        /// Gets or sets the device the data point was collected from
        /// </summary>
        public string SourceDevice { get; set; }

        /// <summary>
        /// Gets or sets the operating system version of the device the data point was collected from
        /// </summary>
        public string SourceOS { get; set; }

        /// <summary>
        /// tempcoop CET datatype
        /// </summary>
        /// <value>
        /// DateTime
        /// </value>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// tempcoop user id
        /// </summary>
        /// <value>
        /// long
        /// </value>
        public long ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the total days of exposure
        /// </summary>
        /// <value>
        /// The total days of exposure
        /// </value>
        public string TotalDaysOfExposure { get; set; }

        /// <summary>
        /// Set by the same callers as the exposure-day count.
        /// </summary>
        public string CouponMetallurgy { get; set; }

        #endregion
    }
}
