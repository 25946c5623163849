/*
 * Links a service id to a corporate account held as an EntityInstance, which each constructor
 * builds anew.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class ServiceCorporateMap
    {
        public ServiceCorporateMap(int serviceId, long corpAccountId, string corpAccountName)
        {
            this.CorporateAccount = new EntityInstance() { Id=corpAccountId,Name=corpAccountName};
            this.ServiceId = serviceId;
        }
        /// <summary>
        /// Sets only the account Id; Name is not assigned here.
        /// </summary>
        public ServiceCorporateMap(int serviceId, long corpAccountId)
        {
            this.CorporateAccount = new EntityInstance() { Id = corpAccountId };
            this.ServiceId = serviceId;
        }

        public EntityInstance CorporateAccount { get; set; }
        public int ServiceId { get; set; }
    }
}
