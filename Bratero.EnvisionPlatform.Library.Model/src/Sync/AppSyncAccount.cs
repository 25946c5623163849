/*
 * Adds a constructor to AppSyncAccountEntity that sets the application name, user id, facility id
 * and an optional creation date on its inherited members.
 */
using Bratero.EnvisionPlatform.Library.Entity.Sync;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Sync
{
    public class AppSyncAccount : AppSyncAccountEntity
    {
        public AppSyncAccount() { }
        public AppSyncAccount(string applicationName, int userId, int facilityId, DateTime? createdDate)
        {
            this.ApplicationName = applicationName;
            this.UserId = userId;
            this.FacilityId = facilityId;
            this.CreatedDate = createdDate;
        }
    }
}
