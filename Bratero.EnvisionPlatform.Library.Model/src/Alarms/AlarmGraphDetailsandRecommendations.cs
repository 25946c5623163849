/*
 * Adds threshold details, a mail body and flags for acknowledgement, relay state and water flow to
 * the graph readings; only the reading list is created on construction, and the rest stays at its
 * default until set.
 */
using Bratero.EnvisionPlatform.Library.Model.Hierarchy;
using Bratero.EnvisionPlatform.Library.Model.Tco;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using System.Collections.Generic;


namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    ///Model for AlarmGraphDetailsandRecommendations
    /// </summary>
    public class AlarmGraphDetailsandRecommendations
    {
        public List<Bratero.CybeDor.Azure.Core.Library.Model.Alarms.Reading> ReadingList { get; set; }

        /// <summary>
        /// ThresholdDetails
        /// </summary>
        public ThresholdDetails ThresholdDetails { get; set; }

        public string MailBody { get; set; }

        public bool IsAlarmAcknowledged { get; set; }

        public string RelayNameAndStatus { get; set; }

        public bool WaterFlowStatus { get; set; }

        public AlarmGraphDetailsandRecommendations()
        {
            // Empty rather than null so callers can add readings straight away.
            ReadingList = new List<Bratero.CybeDor.Azure.Core.Library.Model.Alarms.Reading>();
        }

    }
}
