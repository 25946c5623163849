/*
 * Links a corporate account context point to a site context point, with type, subtype and business
 * unit code.
 */
namespace Bratero.CorePlatform.Library.Model.ValueService
{
    public class CpIdHierarchy
    {
        public CpIdHierarchy() { }

        public CpIdHierarchy(long contextPointId, long siteCpId, int contextPointTypeId, int contextPointSubTypeId, string businessUnitCode)
        {
            // The contextPointId argument is stored as CorporateAccountCpId, so the account id
            // comes first and the site id second.
            this.CorporateAccountCpId = contextPointId;
            this.SiteCpId = siteCpId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.BusinessUnitCode = businessUnitCode;
        }
        public long CorporateAccountCpId { get; set; }
        public long SiteCpId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string BusinessUnitCode { get; set; }
    }
}
