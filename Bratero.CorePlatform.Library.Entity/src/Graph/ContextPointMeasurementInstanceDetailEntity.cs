/*
 * Same shape as the measurement detail record but for measurement instances, adding PartitionBy
 * and ContextPointTypeId. The full constructor assigns every argument to its property and keeps
 * the instance-values list by reference, so the caller and this object share one list.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class ContextPointMeasurementInstanceDetailEntity
    {
        /// <summary>
        /// Lower-case name, unlike every other property here; renaming it changes the public member
        /// name that callers bind to.
        /// </summary>
        public string? id { get; set; }
        public long PartitionBy
        {
            get;
            set;
        }
        public long ContextPointId
        {
            get;
            set;
        }
        public int ContextPointTypeId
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

        public List<ContextPointMeasurementInstanceValuesEntity>? ContextPointMeasurementInstanceValues
        {
            get;
            set;
        }
        public ContextPointMeasurementInstanceDetailEntity()
        {
        }
        public ContextPointMeasurementInstanceDetailEntity(string? id, long partitionBy, long contextPointId, int contextPointTypeId, int contextPointSubTypeId, long siteCpId, DateTime modifiedOn, long modifiedBy, List<ContextPointMeasurementInstanceValuesEntity>? contextPointMeasurementInstanceValues)
        {
            // The this. prefix is required because the parameter is also called id. A bare id = id
            // would assign the parameter to itself and leave the property null.
            this.id = id;
            PartitionBy = partitionBy;
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            SiteCpId = siteCpId;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            ContextPointMeasurementInstanceValues = contextPointMeasurementInstanceValues;
        }
    }
}
