/*
 * Exposes the indicator-type map entity in the model namespace; it adds no members and both
 * constructors pass their arguments straight to the entity base.
 */
using Bratero.CorePlatform.Library.Entity.Graph;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AssetMeasurementIndicatorTypeMap : AssetMeasurementIndicatorTypeMapEntity
    {
        public AssetMeasurementIndicatorTypeMap():base()
        {

        }

        public AssetMeasurementIndicatorTypeMap(string id, List<DefaultIndicatorTypesEntity> defaultIndicatorTypes):base(id, defaultIndicatorTypes)
        {

        }
    }
}
