namespace Bratero.CybeDor.Azure.Core.Library.Model.Core.Grouping
{
    using System;
    using System.Collections.Generic;
    using Entity.Core.Grouping;

    /// <summary>Defines a grouping that Users can be sorted into for purposes of tracking and handling alarms.</summary>
    public class Group : GroupEntity
    {
        /// <summary>Gets or sets the subgroups that are held by this group.</summary>
        public List<Subgroup> Subgroups { get; set; }

        /// <summary>Gets or sets the members that have been assigned to this subgroup.</summary>
        public List<GroupMember> Members { get; set; }

        /// <summary>Initializes a new instance of the <see cref="Group"/> class.</summary>
        public Group()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="Group"/> class.</summary>
        /// <param name="groupId">Unique identifier of Group.</param>
        /// <param name="groupTypeId">Group Type Identifier.</param>
        /// <param name="groupName">Group Name.</param>
        /// <param name="groupDescription">Group Description.</param>
        /// <param name="modifiedOn">Date Time of modification in UTC.</param>
        /// <param name="modifiedBy">User Id of the person that last modified the group.</param>
        public Group(int groupId, int groupTypeId, string groupName, string groupDescription, DateTime modifiedOn, long modifiedBy)
            : base(groupId, groupTypeId, groupName, groupDescription, modifiedOn, modifiedBy)
        {
            // Intentionally empty.
        }

        /// <summary>Validates the object. No checks are currently performed.</summary>
        public void Validate()
        {
        }
    }
}
