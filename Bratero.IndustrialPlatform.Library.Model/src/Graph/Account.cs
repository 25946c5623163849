/*
 * Builds an account model on top of the account entity and exposes that entity's context point
 * members through IContextPoint. The long constructor forwards every argument, unchanged and in
 * the same order, to the entity base. The explicit interface members read and write the same base
 * members, so a value set through an IContextPoint reference is the value seen on the Account and
 * the reverse. Children is the only state the class adds.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Entity.Graph;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Members in the IContextPoint region are reachable only through an IContextPoint reference,
    /// because they are explicit implementations. Other members come from AccountEntity.
    /// </summary>
    public class Account : AccountEntity, IContextPoint
    {
        /// <summary>
        /// Has no initializer and neither constructor assigns it, so it is null until a caller sets
        /// it. Callers must check for null before adding to it or walking it.
        /// </summary>
        public List<IContextPoint> Children { get; set; }

        public Account() { }

        /// <summary>
        /// Argument order must match the AccountEntity constructor one for one. Several neighbours
        /// share a type, such as the many strings and the DateTime values, so a swap still compiles
        /// and puts values in the wrong members.
        /// </summary>
        public Account(long contextPointId, string contextPointName,
            int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName,
            int contextPointSourceTypeId, string source, string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn,
            long modifiedBy, DateTime modifiedOn, string accountName, string accountNameEnglish, string sinc, string salesOrg,
            string street, string addressLine2, string addressLine3, string addressLine4,
            string city, string stateProvince, string postalCode, int? coordinateType, double? latitude, double? longitude, double? elevation,
            int? timeZoneId, bool? activeInErp, string originationSourceSystem, string stateProvinceCode, int? cdmAccountNo, bool isDemo,
            int? accountTypeCode, DateTime coordinateModifiedOn, long accountModifiedBy, DateTime accountModifiedOn, string mdmSiteId)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName,
            contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn, accountName, accountNameEnglish, sinc, salesOrg, street, 
            addressLine2, addressLine3, addressLine4, city, stateProvince, postalCode, coordinateType, latitude, longitude, elevation, timeZoneId,
            activeInErp, originationSourceSystem, stateProvinceCode, cdmAccountNo, isDemo, accountTypeCode, coordinateModifiedOn,
            accountModifiedBy, accountModifiedOn, mdmSiteId)
        {
        }
        #region IContextPoint Explicit Interface. Contract follows.

        /// <summary>
        /// Each member in this region only forwards to the base member of the same name. None of
        /// them adds validation or conversion.
        /// </summary>
        long IContextPoint.ContextPointId { get { return ContextPointId; } set { ContextPointId = value; } }
        string IContextPoint.ContextPointName { get { return ContextPointName; } set { ContextPointName = value; } }

        ContextPointType IContextPoint.ContextPointType { get { return ContextPointType; } set { ContextPointType = value; } }
        /// <summary>
        /// The three pretty-name members have getters only, so IContextPoint callers can read them
        /// but not set them.
        /// </summary>
        string IContextPoint.ContextPointTypePrettyName { get { return ContextPointTypePrettyName; } }
        int IContextPoint.ContextPointSubTypeId { get { return ContextPointSubTypeId; } set { ContextPointSubTypeId = value; } }
        string IContextPoint.ContextPointSubTypeName { get { return ContextPointSubTypeName; } set { ContextPointSubTypeName = value; } }

        ContextPointSourceType IContextPoint.ContextPointSourceType { get { return ContextPointSourceType; } set { ContextPointSourceType = value; } }
        string IContextPoint.ContextPointSourceTypePrettyName { get { return ContextPointSourceTypePrettyName; } }
        ContextPointStatusType IContextPoint.ContextPointStatusType { get { return ContextPointStatusType; } set { ContextPointStatusType = value; } }
        string IContextPoint.ContextPointStatusTypePrettyName { get { return ContextPointStatusTypePrettyName; } }

        DateTime IContextPoint.CreatedOn { get { return CreatedOn; } set { CreatedOn = value; } }
        DateTime IContextPoint.RetiredOn { get { return RetiredOn; } set { RetiredOn = value; } }
        DateTime IContextPoint.ModifiedOn { get { return ModifiedOn; } set { ModifiedOn = value; } }
        long IContextPoint.ModifiedBy { get { return ModifiedBy; } set { ModifiedBy = value; } }
        string IContextPoint.Source { get { return Source; } set { Source = value; } }
        string IContextPoint.SourceIdentifier { get { return SourceIdentifier; } set { SourceIdentifier = value; } }

        #endregion
    }
}
