/*
 * Holds one log row for a context id. It records the ContextUniverse, a data source type, a
 * MacAddress of up to 128 characters and four flags: DataProcessed, NodeAlarmInserted,
 * FlowAlarmInserted and IsAlarmEdgeInserted. No property is marked JsonIgnore, so ModifiedOn and
 * ModifiedBy are serialized too.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class FordGarvolioMapLogEntity
    {
        public long ContextId { get; set; }
        public int ContextUniverse { get; set; }

        /// <summary>
        /// StringEnumConverter writes the DataSourceType member name instead of its number, and
        /// accepts the name when reading.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public DataSourceType DataSourceTypeId { get; set; }
        [StringLength(128)]
        public string MacAddress { get; set; }
        /// <summary>
        /// All four flags start as false on an instance made with the parameterless constructor.
        /// Only the typed constructor or explicit assignment sets them.
        /// </summary>
        public bool DataProcessed { get; set; }
        public bool NodeAlarmInserted { get; set; }
        public bool FlowAlarmInserted { get; set; }
        public bool IsAlarmEdgeInserted { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }

        public FordGarvolioMapLogEntity()
        {
            
        }

        public FordGarvolioMapLogEntity(long contextId, int contextUniverse, int dataSourceTypeId, string macAddress, bool dataProcessed,  bool nodeAlarmInserted, bool flowAlarmInserted, bool isAlarmEdgeInserted, DateTime modifiedOn, long modifiedBy)
        {
            this.ContextId = contextId;
            this.ContextUniverse = contextUniverse;
            // The int is cast unchecked, so a value outside DataSourceType is still stored here.
            this.DataSourceTypeId = (DataSourceType)dataSourceTypeId;
            this.MacAddress = macAddress;
            this.DataProcessed = dataProcessed;
            this.NodeAlarmInserted = nodeAlarmInserted;
            this.FlowAlarmInserted = flowAlarmInserted;
            this.IsAlarmEdgeInserted = isAlarmEdgeInserted;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }
    }
}
