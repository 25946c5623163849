namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for CalculatedParameterMapping
    /// </summary>
    public class CalculatedParameterMapping : CalculatedParameterMappingEntity
    {
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public CalculatedParameterMapping()
        {
        }

        /// <summary>
        /// To initialize member variables
        /// </summary>
        /// <param name="mdeParameterId">The Parameter ID</param>
        /// <param name="mappedParameterId">The Mapped Parameter ID</param>
        /// <param name="variableName">The Variable Name</param>
        /// <param name="enableMappedParameter">Flag indicates weather mapped Parameter enabled of not</param>
        /// <param name="enablesampleLocation">Flag indicates weather sample location enabled of not</param>
        /// <param name="dataCategoryId">The Data Category ID</param>
        /// <param name="uomId">The UOM ID</param>
        /// <param name="description">Parameter description</param>
        /// <param name="uom">Description of UOM</param>
        /// <param name="ifParentIsLocationUseSameSL">If true, then if parameter's parent is location, then to use parent's sample loaction instead of parameter's own sample location</param>
        /// <param name="ifParentIsUnitOpUseSameSL">If true, then if parameter's parent is unit Op, then to use parent's sample loaction instead of parameter's own sample location</param>
        /// <param name="ifParentIsStreamUseSameSL">If true, then if parameter's parent is stream, then to use parent's sample loaction instead of parameter's own sample location</param>
        public CalculatedParameterMapping(
            int mdeParameterId,
            int? mappedParameterId,
            string variableName,
            bool enableMappedParameter,
            bool enablesampleLocation,
            int dataCategoryId,
            int uomId,
            string description,
            string uom,
            bool? ifParentIsLocationUseSameSL,
            bool? ifParentIsUnitOpUseSameSL,
            bool? ifParentIsStreamUseSameSL)
            : base(
                  mdeParameterId,
                  mappedParameterId,
                  variableName,
                  enableMappedParameter,
                  enablesampleLocation,
                  dataCategoryId,
                  uomId,
                  description,
                  uom,
                  ifParentIsLocationUseSameSL,
                  ifParentIsUnitOpUseSameSL,
                  ifParentIsStreamUseSameSL)
        {
        }
    }
}
