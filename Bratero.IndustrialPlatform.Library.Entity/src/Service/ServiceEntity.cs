namespace Bratero.IndustrialPlatform.Library.Entity.Service
{
    /// <summary>
    /// Default ServiceEntity stores information about services.
    /// </summary>
    public class ServiceEntity
    {
        /// <summary>
        /// Gets or sets ServiceTypeId
        /// </summary>
        /// <value>
        /// ServiceTypeId corresponds to each service.
        /// </value>
        public int ServiceTypeId { get; set; }

        /// <summary>
        /// Gets or sets SiteId
        /// </summary>
        /// <value>
        /// The SiteId associated with service.
        /// </value>
        public long SiteId { get; set; }

        /// <summary>
        /// This type has no parameterless constructor, so any serializer or mapper that needs one
        /// cannot build it. Both values are required here.
        /// </summary>
        public ServiceEntity(long siteId, int serviceTypeId) 
        {
            SiteId = siteId;
            ServiceTypeId = serviceTypeId;
        }
    }
}
