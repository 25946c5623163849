/*
 * Links an application name to a user id and a facility id, with an optional creation date. Only
 * the parameterless constructor exists, so every property is set directly.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Sync
{
    /// <summary>
    /// Entity class holding AppSyncAccount details.
    /// </summary>
    public class AppSyncAccountEntity
    {
        public string ApplicationName { get; set; }

        public int UserId { get; set; }

        public int FacilityId { get; set; }

        public DateTime? CreatedDate { get; set; }

        public AppSyncAccountEntity()
        {
        }
    }
}
