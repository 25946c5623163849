using Bratero.CorePlatform.Library.Base.Graph;
using Newtonsoft.Json;
using System;
namespace Bratero.IndustrialPlatform.Library.Entity.GraphExt
{
    /// <summary>
    /// CategoryContextPointSubTypeMapEntity stores information about
    /// Context Point SubType related to Category/SubCategory.
    /// </summary>
    public class CategoryContextPointSubTypeMapEntity
    {
        /// <summary>
        /// Gets or sets CategoryContextPointSubTypeMapId
        /// </summary>
        /// <value>
        /// CategoryContextPointSubTypeMapId corresponds to unique Id for Context Point SubType
        /// and Category/SubCategory mapping.
        /// </value>
        public long CategoryContextPointSubTypeMapId { get; set; }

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
        /// Gets or sets ContextPointTypeId
        /// </summary>
        /// <value>
        /// ContextPointTypeId corresponds to Id of the context point type in which sub type
        /// belongs to.
        /// </value>
        public ContextPointType ContextPointTypeId { get; set; }

        /// <summary>
        /// Gets or sets ContextPointSubTypeId
        /// </summary>
        /// <value>
        /// ContextPointSubTypeId corresponds to Id of the context point sub type.
        /// </value>
        public int ContextPointSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets CreatedBy
        /// </summary>
        /// <value>
        /// CreatedBy corresponds to Id of user who created the map.
        /// </value>
        [JsonIgnore]
        public long CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets CreatedOn
        /// </summary>
        /// <value>
        /// CreatedOn corresponds to DateTime when map was last created.
        /// </value>
        [JsonIgnore]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets IsVisible
        /// </summary>
        /// <value>
        /// IsVisible corresponds to bool flag about if already created context point sub type is
        /// visible or not.
        /// </value>
        [JsonIgnore]
        public bool IsVisible { get; set; }

        /// <summary>
        /// Gets or sets IsVisibleInHarvester
        /// </summary>
        /// <value>
        /// IsVisibleInHarvester corresponds to bool flag about if already created context point sub type
        /// is visible or not in harvester.
        /// </value>
        [JsonIgnore]
        public bool IsVisibleInHarvester { get; set; }

        /// <summary>
        /// Parameterless form for deserializers. IsVisible and IsVisibleInHarvester are JsonIgnore
        /// here, so an object read from JSON always has both set to false.
        /// </summary>
        public CategoryContextPointSubTypeMapEntity() { }

        /// <summary>
        /// CategoryContextPointSubTypeMapEntity constructor that initializes all the memebers of the map.
        /// </summary>
        /// <param name="categoryContextPointSubTypeMapId"></param>
        /// <param name="categoryId"></param>
        /// <param name="subCategoryId"></param>
        /// <param name="contextPointTypeId"></param>
        /// <param name="contextPointSubTypeId"></param>
        /// <param name="createdBy"></param>
        /// <param name="createdOn"></param>
        /// <param name="isVisible"></param>
        /// <param name="isVisibleInHarvester"></param>
        public CategoryContextPointSubTypeMapEntity
        (
            long categoryContextPointSubTypeMapId,
            long categoryId,
            long subCategoryId,
            ContextPointType contextPointTypeId,
            int contextPointSubTypeId,
            long createdBy,
            DateTime createdOn,
            bool isVisible,
            bool isVisibleInHarvester
        )
        {
            // Sets the visibility flags that JSON does not carry. In this type only the
            // constructor or direct assignment can give them real values.
            CategoryContextPointSubTypeMapId = categoryContextPointSubTypeMapId;
            CategoryId = categoryId;
            SubCategoryId = subCategoryId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            IsVisible = isVisible;
            IsVisibleInHarvester = isVisibleInHarvester;
        }
    }
}
