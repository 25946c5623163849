/*
 * Model-layer subclass of ContextPointSubTypeEntity that adds no members of its own; both
 * constructors only defer to the entity's matching constructor.
 */
using System;
using Bratero.IndustrialPlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class ContextPointSubType : ContextPointSubTypeEntity
    {
        /// <summary>
        /// Leaves every property at its default, to be set afterwards.
        /// </summary>
        public ContextPointSubType()
        { }

        /// <summary>
        /// All eleven arguments pass to the base in the same order; dataIntgExecId may be null.
        /// </summary>
        public ContextPointSubType(int contextPointTypeId, int contextPointSubTypeId, string defaultContextPointSubTypeName, string contextPointSubTypeResourceName, long modifiedBy, DateTime modifiedOn,
                                   string cdmContextPointTypeCode, string cdmContextPointSubTypeCode, string cdmContextPointSubTypeDesc, bool isActive, int? dataIntgExecId)
            : base(contextPointTypeId, contextPointSubTypeId, defaultContextPointSubTypeName, contextPointSubTypeResourceName, modifiedBy, modifiedOn, cdmContextPointTypeCode, cdmContextPointSubTypeCode, cdmContextPointSubTypeDesc, isActive, dataIntgExecId)
        { }
    }
}
