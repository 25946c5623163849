/*
 * Adds context point, definition, naming and unit fields to CalcAggregateMeasureValue for
 * measurements handled by notifications.
 */
using Bratero.CorePlatform.Library.Model.Calculations;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class NotificationMeasurements : CalcAggregateMeasureValue
    {
        public long ContextPointId { get; set; }
        public string IncomingInstance { get; set; }
        public string DefinitionId { get; set; }
        public string PerformanceMeasurementName { get; set; }
        public string UnitType { get; set; }
        public string ConversionSource { get; set; }
        public string DefaultSubUnitUS { get; set; }
        /// <summary>
        /// An int rather than a bool, so any integer can be stored; nothing here limits it to 0 or
        /// 1.
        /// </summary>
        public int IsNotificationRequired { get; set; }
    }
}
