using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding UnitOpType details
    /// </summary>
    public class UnitOpTypeEntity
    {

        /// <summary>
        /// Gets or sets the pro unique identifier.
        /// </summary>
        /// <value>
        /// The pro unique identifier.
        /// </value>
        public Guid ProGuid { get; set; }

        /// <summary>
        /// Gets or sets the unit op identifier.
        /// </summary>
        /// <value>
        /// The unit op identifier.
        /// </value>
        public int UnitOpTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the unit op friendly.
        /// </summary>
        /// <value>
        /// The name of the unit op friendly.
        /// </value>
        public string FriendlyName { get; set; }

        /// <summary>
        /// Gets or sets the name of the unit operation.
        /// </summary>
        /// <value>
        /// The name of the unit op.
        /// </value>
        public string UnitOpName { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitOpTypeEntity"/> class.
        /// </summary>
        public UnitOpTypeEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitOpTypeEntity"/> class.
        /// </summary>
        /// <param name="unitOpId">The unit operation identifier.</param>
        /// <param name="unitOpName">Name of the unit operation.</param>
        /// <param name="proGuid">The pro unique identifier.</param>
        /// <param name="unitOpFriendlyName">Name of the unit operation friendly.</param>
        public UnitOpTypeEntity(int unitOpId, string unitOpName,Guid proGuid, string unitOpFriendlyName)
        {
            // The unitOpId argument is stored as UnitOpTypeId.
            UnitOpTypeId = unitOpId;
            UnitOpName = unitOpName;
            // ProGuid is copied as given; an empty Guid is accepted.
            ProGuid = proGuid;
            FriendlyName = unitOpFriendlyName;
        }
    }
}
