/*
 * Model for a user's mapping to a context point under a parent point, adding nothing to its
 * entity; the full constructor forwards all eight values to the base in the same order.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Users;

namespace Bratero.CorePlatform.Library.Model.Users
{
    public class UserContextPointMap : UserContextPointMapEntity
    {
        public UserContextPointMap()
        {
        }

        public UserContextPointMap(long userId, long contextPointIdParent, int contextPointTypeParent, long contextPointId, int contextPointTypeId, 
            bool canReadWrite, DateTime createdOn, long createdBy) 
                :base(userId, contextPointIdParent, contextPointTypeParent, contextPointId, contextPointTypeId, canReadWrite, createdOn, createdBy)
        {
        }
    }
}
