/*
 * Holds one context with its data source type, an address of up to 128 characters, and CreatedOn,
 * which is hidden from JSON. A second type, ActualDataSourceTypeId, falls back to the first when
 * not supplied. Both types are written by name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class UniversalContextEntity
    {
        public long ContextId { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public DataSourceType DataSourceTypeId { get; set; }
        [StringLength(128)]
        public string Address { get; set; }
        [JsonIgnore]
        public DateTime CreatedOn { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public DataSourceType ActualDataSourceTypeId { get; set; }

        public UniversalContextEntity()
        {
            
        }

        public UniversalContextEntity(long contextId, int dataSourceTypeId, string address, DateTime createdOn, int? actualDataSourceTypeId)
        {
            this.ContextId = contextId;
            this.DataSourceTypeId = (DataSourceType)dataSourceTypeId;
            this.Address = address;
            this.CreatedOn = createdOn;
            // A null actualDataSourceTypeId falls back to dataSourceTypeId. For example, (5, null)
            // gives 5 for both types, while (5, 7) gives 5 and 7.
            this.ActualDataSourceTypeId = (DataSourceType)(actualDataSourceTypeId == null ? dataSourceTypeId : actualDataSourceTypeId.Value);
        }
    }
}
