/*
 * Pairs a user id with the address a notification is delivered to.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class EmailStore
    {        
        public long UserId { get; set; }
        public string DeliveryAddress { get; set; }
    }
}
