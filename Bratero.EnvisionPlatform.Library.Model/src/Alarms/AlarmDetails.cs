using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    /// AlarmDetails
    /// </summary>
    public class AlarmDetails
    {
        /// <summary>
        /// Alarms
        /// </summary>
        public ContAlarmLogLite Alarms { get; set; }

        /// <summary>
        /// ControllerAlarmMessages
        /// </summary>
        public ControllerAlarmMessagesLite ControllerAlarmMessages { get; set; }

        /// <summary>
        /// ThresholdLowLimit
        /// </summary>
        public double? ThresholdLowLimit { get; set; }

        /// <summary>
        /// ThresholdHighLimit
        /// </summary>
        public double? ThresholdHighLimit { get; set; }

        /// <summary>
        /// ThresholdValue
        /// </summary>
        public double? ThresholdValue { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public AlarmDetails()
        {
        }
    }
}
