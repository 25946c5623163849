/*
 * Describes one context point and its parent's type and subtype, along with a corporate account
 * id.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class WsiList
    {
        /// <summary>
        /// Takes _corporateAccntId fifth, between the subtype and the parent type, while the
        /// property list puts it third. Callers must pass it by this signature, because the int
        /// arguments around it would accept a swapped value without error.
        /// </summary>
        public WsiList(long _cpId, string _cpName, int _cpType, int _cpSubtype,long _corporateAccntId, int _cpParentType, int _cpParentSubType)
        {
            this.cpId = _cpId;
            this.cpName = _cpName;
            this.corporateAccntId = _corporateAccntId;
            this.cpType = _cpType;
            this.cpSubType = _cpSubtype;
            this.cpParentType = _cpParentType;
            this.cpParentSubType = _cpParentSubType;
        }

        public long cpId { get; set; }
        public string cpName { get; set; }
        public long corporateAccntId { get; set; }
        public int cpType { get; set; }
        public int cpSubType { get; set; }
        public int cpParentType { get; set; }
        public int cpParentSubType { get; set; }
    }
}
