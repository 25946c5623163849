/*
 * Describes one device lifecycle request. It holds the account and site, the effective and
 * creation times and the creator, the action and reason, the DeviceDetails entries it covers, and
 * the To and Cc recipient lists. It has no logic of its own.
 */
using Bratero.CorePlatform.Library.Entity.Equipment;
using Bratero.CorePlatform.Library.Model.Equipment.Enum;

namespace Bratero.CorePlatform.Library.Model.Equipment
{
    public class DeviceRequestDetails
    {
        public string AccountName { get; set; }

        public string AccountNumber { get; set; }

        public string SitetName { get; set; }

        public DateTime EffectiveDate { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public DeviceLifeCycleActions Action { get; set; }

        public string Reason { get; set; }

        public List<DeviceDetails> DeviceDetails { get; set; }

        public List<RecipientDetails> ToRecipientInfo { get; set; }

        public List<RecipientDetails> CcRecipientInfo { get; set; }
    }
}
