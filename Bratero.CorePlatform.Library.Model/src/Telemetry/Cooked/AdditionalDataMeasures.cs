using System; //Needed DateTime
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Telemetry.Lims;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Sample-level lab details kept with cooked measures, flattened from the sample, lab, test and
    /// report models.
    /// </summary>
    public class AdditionalDataMeasures
    {
        #region " Public Properties "
        /// <summary>
        /// The text identifier
        /// </summary>
        public string TextId { get; set; }

        /// <summary>
        /// The cost center
        /// </summary>
        public string CostCenter { get; set; }

        /// <summary>
        /// The sold to
        /// </summary>
        public string SoldTo { get; set; }

        /// <summary>
        /// The ship to
        /// </summary>
        public string ShipTo { get; set; }

        /// <summary>
        /// The reported origin
        /// </summary>
        public string ReportedOrigin { get; set; }

        /// <summary>
        /// The ready label
        /// </summary>
        public string ReadyLabel { get; set; }

        /// <summary>
        /// The owner lab
        /// </summary>
        public string OwnerLab { get; set; }

        /// <summary>
        /// The lab code
        /// </summary>
        public string OracleCpId { get; set; }

        /// <summary>
        /// List of test numbers, comma seperated
        /// </summary>
        public string TestList { get; set; }

        /// <summary>
        /// Submitter EIN of the sample(drain/scan) submitter person
        /// </summary>
        public string SubmitterEin { get; set; }

        /// <summary>
        /// Submitter name of the sample(drain/scan) submitter person
        /// </summary>
        public string SubmitterName { get; set; }

        /// <summary>
        /// The sampled date
        /// </summary>
        public DateTime? SampledDate { get; set; }

        /// <summary>
        /// The received date
        /// </summary>
        public DateTime? ReceivedDate { get; set; }

        /// <summary>
        /// The review date
        /// </summary>
        public DateTime? ReviewDate { get; set; }

        /// <summary>
        /// changed on date time stamp
        /// </summary>
        public DateTime? ChangedOnDate { get; set; }

        /// <summary>
        /// The reports
        /// </summary>
        public List<LimsReport> Reports { get; set; }
        #endregion
    }
}
