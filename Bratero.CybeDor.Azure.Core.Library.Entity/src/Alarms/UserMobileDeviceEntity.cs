/*
 * Registers a user's mobile device: its UUID, operating system, model, alarm app version and
 * creation time. The constructor copies every value unchanged. The 100, 100 and 50 character
 * limits on the text fields apply only where DataAnnotations validation runs, so over-long or null
 * strings pass through construction.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class UserMobileDeviceEntity
    {
        public int DeviceId { get; set; }

        public int UserId { get; set; }

        public Guid DeviceUUID { get; set; }

        [StringLength(100)]
        public string DeviceOS { get; set; }

        [StringLength(100)]
        public string DeviceModel { get; set; }

        [StringLength(50)]
        public string AlarmAppVersion { get; set; }

        public DateTime CreatedOn { get; set; }

        public UserMobileDeviceEntity() { }

        public UserMobileDeviceEntity(int deviceId, int userId, Guid deviceUUID, string deviceOS,
            string deviceModel, string alarmaAppVersion, DateTime createdOn)
        {
            DeviceId = deviceId;
            UserId = userId;
            DeviceUUID = deviceUUID;
            DeviceOS = deviceOS;
            DeviceModel = deviceModel;
            AlarmAppVersion = alarmaAppVersion;
            CreatedOn = createdOn;
        }
    }
}
