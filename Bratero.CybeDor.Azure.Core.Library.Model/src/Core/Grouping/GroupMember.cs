namespace Bratero.CybeDor.Azure.Core.Library.Model.Core.Grouping
{
    using System;
    using Community;
    using Entity.Core.Grouping;

    /// <summary>Defines a user that has been added to a group.</summary>
    public class GroupMember : GroupMemberEntity
    {
        /// <summary>Gets or sets the user the member is referring to.</summary>
        public User User { get; set; }

        /// <summary>Initializes a new instance of the <see cref="GroupMember"/> class.</summary>
        public GroupMember()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="GroupMember"/> class.</summary>
        /// <param name="groupId">Unique identifier of Group.</param>
        /// <param name="userId">Unique identifier of User.</param>
        /// <param name="groupMemberFlags">Member Flag Information is a bit field, where 1 indicates notifications for criticals are on.</param>
        /// <param name="modifiedOn">Date of modification in UTC.</param>
        /// <param name="modifiedBy">Modifiers User Id.</param>
        public GroupMember(int groupId, long userId, int groupMemberFlags, DateTime modifiedOn, long modifiedBy)
            : base(groupId, userId, groupMemberFlags, modifiedOn, modifiedBy)
        {
            // Intentionally empty.
        }

        /// <summary>Validates the object. No checks are currently performed.</summary>
        public void Validate()
        {
        }
    }
}
