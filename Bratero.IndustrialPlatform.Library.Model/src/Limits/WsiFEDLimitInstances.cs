/*
 * Copies a CorePlatform WsiLimitInstances document into a local model with its primary and
 * secondary context point ids, asset type data and audit fields, and wraps its limits as
 * WsiFEDLimit objects. The copying constructor marks the result as not dirty and never leaves
 * Limits null. ContextPointTypeName and SecondaryContextPointTypeName are not copied and stay null
 * until assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
    using Base = Bratero.CorePlatform.Library.Model.Limits;
    public class WsiFEDLimitInstances
    {

        public WsiFEDLimitInstances() { }

        /// <summary>
        /// limitInstances must not be null, since its members are read right away.
        /// </summary>
        public WsiFEDLimitInstances(Base.WsiLimitInstances limitInstances)
        {
            Id = limitInstances.Id;
            ServiceTypeId = limitInstances.ServiceTypeId;
            DocumentTypeId = limitInstances.DocumentTypeId;
            ContextPointId = limitInstances.ContextPointId;
            ContextPointSubTypeId = limitInstances.ContextPointSubTypeId;
            ContextPointTypeId = limitInstances.ContextPointTypeId;
            SecondaryContextPointId = limitInstances.SecondaryContextPointId;
            SecondaryContextPointSubTypeId = limitInstances.SecondaryContextPointSubTypeId;
            SecondaryContextPointTypeId = limitInstances.SecondaryContextPointTypeId;
            DocumentTypeId = limitInstances.DocumentTypeId;
            AssetTypeId = limitInstances.AssetTypeId;
            AssetSubTypeId = limitInstances.AssetSubTypeId;
            AssetSubTypeName = limitInstances.AssetSubTypeName;
            CreatedOn = limitInstances.CreatedOn;
            ModifiedBy = limitInstances.ModifiedBy;
            ModifiedDate = limitInstances.ModifiedDate;
            ModifiedOn = limitInstances.ModifiedOn;
            // Starts clean after copying; IsDirty is true only once a caller sets it.
            IsDirty = false;

            // A null source list becomes an empty list. Otherwise each entry is wrapped in a new
            // WsiFEDLimit, in the same order.
            Limits = limitInstances.Limits?.Select(x => new Base.WsiFEDLimit(x)).ToList() ?? new List<Base.WsiFEDLimit>();
        }

        public String Id { get; set; }

        public int ServiceTypeId { get; set; }

        public int DocumentTypeId { get; set; }

        public long ContextPointId { get; set; }

        public int ContextPointTypeId { get; set; }

        public string ContextPointTypeName { get; set; }

        public int ContextPointSubTypeId { get; set; }

        public long SecondaryContextPointId { get; set; }

        public int SecondaryContextPointTypeId { get; set; }

        public string SecondaryContextPointTypeName { get; set; }

        public int SecondaryContextPointSubTypeId { get; set; }

        public int AssetTypeId { get; set; }

        public int AssetSubTypeId { get; set; }

        public String AssetSubTypeName { get; set; }

        /// <summary>
        /// Copied as a string beside the DateTime ModifiedOn; nothing keeps the two consistent.
        /// </summary>
        public string ModifiedDate { get; set; }

        public DateTime ModifiedOn { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public bool IsDirty { get; set; }

        public List<Base.WsiFEDLimit> Limits { get; set; }
    }
}
