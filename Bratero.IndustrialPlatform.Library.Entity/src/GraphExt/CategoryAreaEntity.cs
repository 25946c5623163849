using Bratero.IndustrialPlatform.Library.Base.Graph;
using Newtonsoft.Json;
using System;
namespace Bratero.IndustrialPlatform.Library.Entity.GraphExt
{
    /// <summary>
    /// CategoryAreaEntity stores information about Area type within the Category/SubCategory.
    /// </summary>
    public class CategoryAreaEntity
    {
        /// <summary>
        /// Gets or sets CategoryId
        /// </summary>
        /// <value>
        /// CategoryId corresponds to unique Id for Category.
        /// </value>
        public long CategoryId { get; set; }

        /// <summary>
        /// Gets or sets SubCategoryId
        /// </summary>
        /// <value>
        /// SubCategoryId corresponds to unique Id for SubCategory.
        /// </value>
        public long SubCategoryId { get; set; }

        /// <summary>
        /// Gets or sets AreaOrGroupTypeId
        /// </summary>
        /// <value>
        /// AreaOrGroupTypeId corresponds to Id of area type.
        /// </value>
        public AreaOrGroupType AreaOrGroupTypeId { get; set; }

        /// <summary>
        /// Gets or sets AreaTypeName
        /// </summary>
        /// <value>
        /// AreaTypeName corresponds to Name of the area.
        /// </value>
        public string AreaTypeName { get; set; }

        /// <summary>
        /// Gets or sets AreaTypeResourceName
        /// </summary>
        /// <value>
        /// AreaTypeResourceName corresponds to Resource Name of the area.
        /// </value>
        public string AreaTypeResourceName { get; set; }

        /// <summary>
        /// Gets or sets ModifiedBy
        /// </summary>
        /// <value>
        /// ModifiedBy corresponds to Id of the user modifying the area.
        /// </value>
        [JsonIgnore]
        public long ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets ModifiedOn
        /// </summary>
        /// <value>
        ///  ModifiedOn corresponds to Datetime when area was modified.
        /// </value>
        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets IsActive
        /// </summary>
        /// <value>
        /// IsActive tells whether area is active or not.
        /// </value>
        [JsonIgnore]
        public bool IsActive { get; set; }

        /// <summary>
        /// Parameterless form for deserializers. The three JsonIgnore fields keep their defaults
        /// after a JSON read: ModifiedBy 0, ModifiedOn DateTime.MinValue and IsActive false.
        /// </summary>
        public CategoryAreaEntity() { }

        /// <summary>
        /// CategoryAreaEntity initializes all the members of the class.
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="subCategoryId"></param>
        /// <param name="areaOrGroupTypeId"></param>
        /// <param name="areaTypeName"></param>
        /// <param name="areaTypeResourceName"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        /// <param name="isActive"></param>
        public CategoryAreaEntity(long categoryId, long subCategoryId, AreaOrGroupType areaOrGroupTypeId, string areaTypeName, string areaTypeResourceName, long modifiedBy, DateTime modifiedOn, bool isActive)
        {
            // Sets the JsonIgnore audit fields as well, so values loaded from storage survive in
            // memory even though JSON output omits them.
            CategoryId = categoryId;
            SubCategoryId = subCategoryId;
            AreaOrGroupTypeId = areaOrGroupTypeId;
            AreaTypeName = areaTypeName;
            AreaTypeResourceName = areaTypeResourceName;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            IsActive = isActive;
        }
    }
}
