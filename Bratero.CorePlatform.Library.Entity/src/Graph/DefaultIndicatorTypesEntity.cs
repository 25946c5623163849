using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    /// <summary>
    ///     <para>Entity Name - DefaultIndicatorTypesEntity</para>
    ///     <para>Type - static</para>
    ///     <para>DB table / sp type - fct_dagDescendant</para>
    ///     <para>Description - Default Indicator Types Entity</para>
    /// </summary>
    public class DefaultIndicatorTypesEntity
    {
        /// <summary>
        /// Pairs one asset sub type with its default measurement and indicator type list.
        /// </summary>
        public int AssetSubTypeId { get; set; }
        public List<IndicatorTypeDetailsEntity> IndicatorTypeDetails { get; set; }

        /// <summary>
        /// Needed for JSON deserialization; IndicatorTypeDetails stays null until set.
        /// </summary>
        public DefaultIndicatorTypesEntity() { }

        /// <summary>
        ///     <para>Entity Name - DefaultIndicatorTypesEntity</para>
        ///     <para>Type - static</para>
        ///     <para>DB table / sp type - fct_dagDescendant</para>
        ///     <para>Description - Default Indicator Types Entity</para>
        /// </summary>
        #region Constructor
        public DefaultIndicatorTypesEntity(int assetSubTypeId, List<IndicatorTypeDetailsEntity> indicatorTypeDetails)
        {
            AssetSubTypeId = assetSubTypeId;
            // Keeps the caller's list by reference, so later changes to that list show here.
            IndicatorTypeDetails = indicatorTypeDetails;
        }
        #endregion
    }
}
