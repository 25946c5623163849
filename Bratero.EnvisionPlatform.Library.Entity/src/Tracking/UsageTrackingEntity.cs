/*
 * Holds one usage event: UTC and device-local times, an event type, app and device details, the
 * user id and email, network and orientation codes, and free-form extra data.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Tracking
{
    /// <summary>
    /// Entity class holding UsageTracking details.
    /// </summary>
    public class UsageTrackingEntity
    {
        /// <summary>
        /// Both timestamps are nullable and independent; this class does not convert one into the
        /// other.
        /// </summary>
        public DateTime? EventDateTimeUTC { get; set; }

        public DateTime? LocalDeviceDateTime { get; set; }

        /// <summary>
        /// EventType, NetworkStatus and ScreenOrientation are short codes whose values are not
        /// interpreted here.
        /// </summary>
        public short EventType { get; set; }

        public string AppName { get; set; }

        public string AppVersion { get; set; }

        public string Device { get; set; }

        public string Platform { get; set; }

        public string PlatformVersion { get; set; }

        /// <summary>
        /// A long here, while the other entities use an int user id.
        /// </summary>
        public long UserId { get; set; }

        public string UserEmail { get; set; }

        public short NetworkStatus { get; set; }

        public short ScreenOrientation { get; set; }

        /// <summary>
        /// AddionalData is the property's exact name and holds a plain string.
        /// </summary>
        public string AddionalData { get; set; }

        public UsageTrackingEntity()
        {
        }

        /// <summary>
        /// Copies all thirteen arguments in declaration order without checking them.
        /// </summary>
        public UsageTrackingEntity(DateTime? eventDateTimeUTC, DateTime? localDeviceDateTime, short eventType, string appName, string appVersion, string device, string platform, string platformVersion, long userId, string userEmail, short networkStatus, short screenOrientation, string addionalData)
        {
            EventDateTimeUTC = eventDateTimeUTC;
            LocalDeviceDateTime = localDeviceDateTime;
            EventType = eventType;
            AppName = appName;
            AppVersion = appVersion;
            Device = device;
            Platform = platform;
            PlatformVersion = platformVersion;
            UserId = userId;
            UserEmail = userEmail;
            NetworkStatus = networkStatus;
            ScreenOrientation = screenOrientation;
            AddionalData = addionalData;
        }
    }
}
