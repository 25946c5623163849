/*
 * Holds one device registered to a user: its ids, operating system number, application, model, app
 * version and timestamps. The class has only an empty constructor, so every value comes through
 * the setters.
 */
using System;

namespace Bratero.CorePlatform.Library.Entity.Users
{
    public class UserDeviceEntity
    {
        public long UserId { get; set; }
        public Int32 UserDeviceId { get; set; }
        public Guid UniqueIdentifier { get; set; }
        public Int32 OperatingSystem { get; set; }
        public string Application { get; set; }
        public string Model { get; set; }
        public String InstalledAppVersion { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime LastAccessedOn { get; set; }

        public UserDeviceEntity()
        {
        }
    }
}
