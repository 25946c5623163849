/*
 * Wraps mapping change messages in a list that starts empty rather than null.
 */
namespace Bratero.CorePlatform.Library.Model.Monitoring.AuditTrial
{
    public class MeasurementMappingChangeMessageList
    {
        public List<MeasurementMappingChangeMessage> measurementMappingChangeMessageList { get; set; } = new List<MeasurementMappingChangeMessage>();
    }
}
