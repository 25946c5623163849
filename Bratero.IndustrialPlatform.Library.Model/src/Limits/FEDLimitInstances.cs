/*
 * Copies a CorePlatform LimitInstances document into a local model with the same header fields and
 * its limits wrapped as FEDLimit objects. The copying constructor reads every header field it sets
 * from the source, marks the result as not dirty and never leaves Limits null.
 * ContextPointTypeName is not copied and stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
    using Base = Bratero.CorePlatform.Library.Model.Limits;
    public class FEDLimitInstances
    {
        public FEDLimitInstances() { }

        /// <summary>
        /// limitInstances must not be null, since its members are read right away.
        /// </summary>
        public FEDLimitInstances(Base.LimitInstances limitInstances)
        {
            Id = limitInstances.Id;
            ContextPointId = limitInstances.ContextPointId;
            ContextPointSubTypeId = limitInstances.ContextPointSubTypeId;
            ContextPointTypeId = limitInstances.ContextPointTypeId;
            DocumentSubTypeId = limitInstances.DocumentSubTypeId;
            DocumentSubTypeName = limitInstances.DocumentSubTypeName;
            DocumentTypeId = limitInstances.DocumentTypeId;
            IsEnabled = limitInstances.IsEnabled;
            HideAsset = limitInstances.HideAsset;
            ParentId = limitInstances.ParentId;
            ParentSubTypeId = limitInstances.ParentSubTypeId;
            ParentTypeId = limitInstances.ParentTypeId;
            ServiceTypeId = limitInstances.ServiceTypeId;
            VersionNo = limitInstances.VersionNo;
            CreatedOn = limitInstances.CreatedOn;
            ModifiedBy = limitInstances.ModifiedBy;
            ModifiedDate = limitInstances.ModifiedDate;
            ModifiedOn = limitInstances.ModifiedOn;
            // A freshly copied instance starts clean, so IsDirty is true only after a caller sets
            // it.
            IsDirty = false;

            // A null source list becomes an empty list. Otherwise each source limit is wrapped in
            // a new FEDLimit, so a list of 3 gives 3 wrappers in the same order.
            Limits = limitInstances.Limits?.Select(x => new Base.FEDLimit(x)).ToList() ?? new List<Base.FEDLimit>();
        }

        public string Id { get; set; }

        public int ServiceTypeId { get; set; }

        public long ParentId { get; set; }

        public int ParentTypeId { get; set; }

        public int ParentSubTypeId { get; set; }

        public long ContextPointId { get; set; }

        public int ContextPointTypeId { get; set; }

        public string ContextPointTypeName { get; set; }

        public int ContextPointSubTypeId { get; set; }

        public int DocumentTypeId { get; set; }

        public int DocumentSubTypeId { get; set; }

        public string DocumentSubTypeName { get; set; }

        public Boolean? HideAsset { get; set; }

        public Boolean? IsEnabled { get; set; }

        public string VersionNo { get; set; }

        /// <summary>
        /// Stored as a string beside the DateTime ModifiedOn; the two are copied separately and
        /// nothing keeps them in step.
        /// </summary>
        public string ModifiedDate { get; set; }

        public DateTime ModifiedOn { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public bool IsDirty { get; set; }

        public List<Base.FEDLimit> Limits { get; set; }
    }
}
