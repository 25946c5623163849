/*
 * Bundles a context point's id, name, type and sub-type ids and names, and status id into one
 * record, built only through its constructor.
 */
namespace Bratero.CorePlatform.Library.Model.Monitoring.AuditTrial
{
    public class ContextPointInfo
    {
        /// <summary>
        /// Takes each type id immediately before its name, type first and then sub-type, with the
        /// status id last; the name arguments land in nullable string properties.
        /// </summary>
        public ContextPointInfo(long _contextPointId, string _contextPointName, int _contextPointTypeId, string _contextPointTypeName, int _contextPointSubTypeId, string _contextPointSubTypeName, int _contextPointStatusTypeId)
        {
            ContextPointId = _contextPointId;
            ContextPointName = _contextPointName;
            ContextPointTypeId = _contextPointTypeId;
            ContextPointTypeName = _contextPointTypeName;
            ContextPointSubTypeId = _contextPointSubTypeId;
            ContextPointSubTypeName = _contextPointSubTypeName;
            ContextPointStatusTypeId = _contextPointStatusTypeId;
        }
        public long ContextPointId { get; set; }
        public string? ContextPointName { get; set; }
        public int ContextPointTypeId { get; set; }
        public string? ContextPointTypeName { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string? ContextPointSubTypeName { get; set; }
        public int ContextPointStatusTypeId { get; set; }
    }
}
