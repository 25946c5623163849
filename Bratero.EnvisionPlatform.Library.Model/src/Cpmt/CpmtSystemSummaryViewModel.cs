using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Cpmt
{
    /// <summary>
    /// Model for CpmtSystemSummaryViewModel
    /// </summary>
    public class CpmtSystemSummaryViewModel
    {
        /// <summary>
        /// SystemName
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// CreatedOn
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// MostRecentDate
        /// </summary>
        public DateTime MostRecentDate { get; set; }

        /// <summary>
        /// LastImportDate
        /// </summary>
        public DateTime LastImportDate { get; set; }

        /// <summary>
        /// Identity
        /// </summary>
        public Identity Identity { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CpmtSystemSummaryViewModel()
        {
            // Identity is never null after either constructor, so callers can read its members
            // without a null check.
            Identity = new Identity();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="systemName"></param>
        /// <param name="createdOn"></param>
        /// <param name="mostRecentDate"></param>
        /// <param name="lastImportDate"></param>
        /// <param name="identity"></param>
        public CpmtSystemSummaryViewModel(string systemName, DateTime createdOn, DateTime mostRecentDate, DateTime lastImportDate, Identity identity)
        {
            SystemName = systemName;
            CreatedOn = createdOn;
            MostRecentDate = mostRecentDate;
            LastImportDate = lastImportDate;
            // A null identity is replaced by an empty one, which keeps the same non-null rule as
            // the default constructor.
            Identity = identity ?? new Identity();
        }
    }
}
