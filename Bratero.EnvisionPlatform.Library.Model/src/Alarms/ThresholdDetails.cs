/*
 * Threshold record for one alarm log entry, holding nullable low, high and measured values plus
 * set point and alarm name text.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    public class ThresholdDetails
    {
        public int ContAlarmLogId { get; set; }

        public double? ThresholdLowLimit { get; set; }

        public double? ThresholdHighLimit { get; set; }

        public double? ThresholdValue { get; set; }
        public string SetPoint { get; set; }
        public string AlarmName { get; set; }

        public ThresholdDetails() { }

        /// <summary>
        /// Fills only the numeric fields; SetPoint and AlarmName stay null until assigned.
        /// </summary>
        public ThresholdDetails(int contAlarmLogId, double? thresholdLowLimit, double? thresholdHighLimit, double? thresholdValue)
        {
            this.ContAlarmLogId = contAlarmLogId;
            this.ThresholdLowLimit = thresholdLowLimit;
            this.ThresholdHighLimit = thresholdHighLimit;
            this.ThresholdValue = thresholdValue;
        }
    }
}
