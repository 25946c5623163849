using Bratero.EnvisionPlatform.Library.Entity.Mde;
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// Defines the <see cref="UnitOpType" />.
    /// </summary>
    public class UnitOpType : UnitOpTypeEntity
    {
        /// <summary>
        /// Parameterless constructor, leaving PortTypes null until assigned.
        /// </summary>
        public UnitOpType()
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitOpType"/> class.
        /// </summary>
        /// <param name="unitOpId">The unitOpId<see cref="int"/>.</param>
        /// <param name="unitOpName">The unitOpName<see cref="string"/>.</param>
        /// <param name="proGuid">The proGuid<see cref="Guid"/>.</param>
        /// <param name="unitOpFriendlyName">The unitOpFriendlyName<see cref="string"/>.</param>
        public UnitOpType(int unitOpId, string unitOpName, Guid proGuid, string unitOpFriendlyName)
            : base(unitOpId, unitOpName, proGuid, unitOpFriendlyName)
        {

        }

        /// <summary>
        /// Gets or sets the PortTypes.
        /// </summary>
        public IEnumerable<PortType> PortTypes { get; set; }

    }
}
