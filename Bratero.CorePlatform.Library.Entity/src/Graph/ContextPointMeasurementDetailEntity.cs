/*
 * Carries one context point's list of measurement values together with its subtype, SiteCpId and
 * last-modified audit values. The full constructor copies each argument into the matching
 * property.
 */
#nullable enable
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class ContextPointMeasurementDetailEntity
    {
        /// <summary>
        /// Nullable; the parameterless constructor leaves it null.
        /// </summary>
        public string? Id
        {
            get;
            set;
        }
        public long ContextPointId
        {
            get;
            set;
        }
        public int ContextPointSubTypeId
        {
            get;
            set;
        }
        public long SiteCpId
        {
            get;
            set;
        }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }

        /// <summary>
        /// May be null. The constructor stores the caller's list reference rather than a copy, so
        /// later changes to that list are visible here.
        /// </summary>
        public List<ContextPointMeasurementValuesEntity>? ContextPointMeasurementValues
        {
            get;
            set;
        }
        public ContextPointMeasurementDetailEntity()
        {
        }
        public ContextPointMeasurementDetailEntity(string? id, long contextPointId, int contextPointSubTypeId, long siteCpId, DateTime modifiedOn, long modifiedBy, List<ContextPointMeasurementValuesEntity>? contextPointMeasurementValues)
        {
            Id = id;
            ContextPointId = contextPointId;
            ContextPointSubTypeId = contextPointSubTypeId;
            SiteCpId = siteCpId;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            ContextPointMeasurementValues = contextPointMeasurementValues;
        }
    }
}
