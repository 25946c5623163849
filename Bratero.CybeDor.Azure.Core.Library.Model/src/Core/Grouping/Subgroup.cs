namespace Bratero.CybeDor.Azure.Core.Library.Model.Core.Grouping
{
    using System;
    using Entity.Core.Grouping;

    /// <summary>Defines a sub grouping of a group to help alarm notification and management.</summary>
    public class Subgroup : SubgroupEntity
    {
        /// <summary>Gets or sets the group this subgroup is associated with.</summary>
        public Group SubgroupGroup { get; set; }

        /// <summary>Initializes a new instance of the <see cref="Subgroup"/> class.</summary>
        public Subgroup()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="Subgroup"/> class.</summary>
        /// <param name="groupId">Unique identifier of Group.</param>
        /// <param name="subgroupId">Unique identifier of Subgroup.</param>
        /// <param name="modifiedOn">Date Time of modification in UTC.</param>
        /// <param name="modifiedBy">User Id of the person that last modified the subgroup.</param>
        public Subgroup(int groupId, int subgroupId, DateTime modifiedOn, long modifiedBy)
            : base(groupId, subgroupId, modifiedOn, modifiedBy)
        {
            // Intentionally empty.
        }

        /// <summary>Validates the object. No checks are currently performed.</summary>
        public void Validate()
        {
        }
    }
}
