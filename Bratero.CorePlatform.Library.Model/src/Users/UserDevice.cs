/*
 * User device model that takes stored values through a JSON-bound constructor and exposes its raw
 * operating-system number and application text as typed enum views.
 */
using System;
using Newtonsoft.Json;
using Bratero.CorePlatform.Library.Base.Notifications;
using Bratero.CorePlatform.Library.Entity.Users;
using Bratero.CorePlatform.Library.Base.MobileApps;

namespace Bratero.CorePlatform.Library.Model.Users
{
    public class UserDevice : UserDeviceEntity
    {
        public UserDevice()
        {
        }

        /// <summary>
        /// Json.NET uses this on deserialization; Guid.Parse throws when uniqueIdentifier is null
        /// or not a GUID, so one bad value fails the whole object.
        /// </summary>
        [JsonConstructor]
        public UserDevice(int userDeviceId, long userId, string uniqueIdentifier, int operatingSystem, string application, string model,
            string installedAppVersion, DateTime createdOn, DateTime lastAccessedOn)
        {
            this.UserId = userId;
            this.UserDeviceId = userDeviceId;
            this.UniqueIdentifier = Guid.Parse(uniqueIdentifier);
            this.OperatingSystem = operatingSystem;
            this.Application = application;
            this.Model = model;
            this.InstalledAppVersion = installedAppVersion;
            this.CreatedOn = createdOn;
            this.LastAccessedOn = lastAccessedOn;
        }

        public DeviceOperatingSystemType DeviceOperatingSystem
        {
            // Plain cast, so a number with no matching member still comes back as that value
            // rather than failing.
            get { return (DeviceOperatingSystemType)OperatingSystem; }
        }

        public ApplicationType? ApplicationType
        {
            get
            {
                // Case-insensitive parse; null, empty or unknown text gives null, while a numeric
                // string such as "7" parses even without a defined member.
                return Enum.TryParse(Application, true, out ApplicationType appType) ? appType : null;
            }
        }
    }
}
