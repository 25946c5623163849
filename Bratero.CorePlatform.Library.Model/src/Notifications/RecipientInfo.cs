/*
 * Describes one notification recipient: user id, delivery method, optional address and name, and
 * an optional list of device operating system types.
 */
using Bratero.CorePlatform.Library.Base.MobileApps;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public class RecipientInfo
    {
        public long UserId { get; set; }
        public DeliveryMethod DeliveryMethod { get; set; }
        public string? DeliveryAddress { get; set; }
        public string? RecipientName { get; set; }
        public List<DeviceOperatingSystemType>?  DeviceOperatingSystemList { get; set; }
    }
}
