using Bratero.EnvisionPlatform.Library.Entity.Mde;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// class to model Customer Tag Mapping
    /// </summary>
    public class ParameterEntryCustomerTagMapping : ParameterEntryCustomerTagMappingEntity
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ParameterEntryCustomerTagMapping()
        {
        }

        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="parameterEntryId">primary key </param>
        /// <param name="externalTag">External Tag</param>
        /// <param name="soldTo">Sold To</param>
        /// <param name="shipTo">Ship To</param>
        public ParameterEntryCustomerTagMapping(int? parameterEntryId, string externalTag, string soldTo, string shipTo) : base(parameterEntryId, externalTag, soldTo, shipTo)
        {
        }
    }
}
