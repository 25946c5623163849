
/*
 * Ties an external tag string to a parameter entry id and to sold-to and ship-to values.
 */
namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding ParameterEntryCustomerTagMapping details.
    /// </summary>
    public class ParameterEntryCustomerTagMappingEntity
    {
        /// <summary>
        /// Nullable, so a row can carry a tag with no entry id; null is stored as given.
        /// </summary>
        public int? ParameterEntryId { get; set; }

        public string ExternalTag { get; set; }

        public string SoldTo { get; set; }

        public string ShipTo { get; set; }

        public ParameterEntryCustomerTagMappingEntity()
        {
        }

        public ParameterEntryCustomerTagMappingEntity(int? parameterEntryId, string externalTag, string soldTo, string shipTo)
        {
            ParameterEntryId = parameterEntryId;
            ExternalTag = externalTag;
            SoldTo = soldTo;
            ShipTo = shipTo;
        }
    }
}
