/*
 * Carries one audit event about a data source context point or one of its measurements, with
 * context point type details and operation and type strings. It has no constructor, so values come
 * from initializers or setters, and the two non-nullable ids default to zero.
 */
namespace Bratero.CorePlatform.Library.Model.Monitoring.AuditTrial
{
    public class MeasurementMessage
    {
        public long DataSourceCpId { get; set; }
        public long AuditId { get; set; }
        public string? ContextPointName { get; set; }
        public int? ContextPointTypeId { get; set; }
        public string? ContextPointTypeName { get; set; }
        public int? ContextPointSubTypeId { get; set; }
        public string? ContextPointSubTypeName { get; set; }
        public int? ContextPointStatusTypeId { get; set; }
        public string? Operation { get; set; }
        public string? Type { get; set; }
        public long? MeasurementId { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
