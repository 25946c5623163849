/*
 * Represents a quality overview record: identity, parent and context point classification, version
 * and audit fields, plus WqOverviewSetting settings. The parameterless constructor leaves Settings
 * null; the full constructor assigns every property straight from its arguments with no
 * derivation.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqOverview
    {
        public string Id { get; set; }
        public int ServiceTypeId { get; set; }
        public int ParentId { get; set; }
        public int ParentTypeId { get; set; }
        public int ParentSubTypeId { get; set; }
        public long ContextPointId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string VersionNo { get; set; }
        public string ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public WqOverviewSetting Settings { get; set; }
        
        public WqOverview() { }

        /// <summary>
        /// ModifiedDate arrives as a ready string and modifiedOn as a DateTime; each is stored as
        /// given, and neither is computed from the other.
        /// </summary>
        public WqOverview(string id, int serviceTypeId, int parentId, int parentTypeId, int parentSubTypeId, long contextPointId, int contextPointTypeId , int contextPointSubTypeId, 
            string versionNo, string modifiedDate, DateTime modifiedOn, long modifiedBy, DateTime createdOn, WqOverviewSetting settings)
        {
            Id = id;
            ServiceTypeId = serviceTypeId;
            ParentId = parentId;
            ParentTypeId = parentTypeId;
            ParentSubTypeId = parentSubTypeId;
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ModifiedDate = modifiedDate;
            VersionNo = versionNo;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            CreatedOn = createdOn;
            Settings = settings;
        }        
    }
}
