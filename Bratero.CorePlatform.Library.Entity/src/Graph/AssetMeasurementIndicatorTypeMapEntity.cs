/*
 * Pairs a string Id with a list of DefaultIndicatorTypesEntity items. The parameterless
 * constructor leaves both null. The other constructor stores the caller's list reference, not a
 * copy, so later edits to that list show here.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class AssetMeasurementIndicatorTypeMapEntity
    {
        public string Id
        {
            get;
            set;
        }
        public List<DefaultIndicatorTypesEntity> DefaultIndicatorTypes
        {
            get;
            set;
        }

        public AssetMeasurementIndicatorTypeMapEntity()
        {
        }

        public AssetMeasurementIndicatorTypeMapEntity(string id, List<DefaultIndicatorTypesEntity> defaultIndicatorTypes)
        {
            Id = id;
            DefaultIndicatorTypes = defaultIndicatorTypes;
        }
    }
}
