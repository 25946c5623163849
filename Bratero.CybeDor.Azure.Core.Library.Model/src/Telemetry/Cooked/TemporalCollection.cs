/*
 * Groups collections of data points by timestamp in a dictionary that serializes under "byTime".
 * The indexer is left out of JSON and creates a bucket when it is first read.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    public class TemporalCollection<TCollection> where TCollection : ICollection, new()
    {
        [JsonProperty("byTime")]
        public Dictionary<DateTime, TCollection> ByTime { get; set; }

        public TemporalCollection()
        {
            ByTime = new Dictionary<DateTime, TCollection>();
        }
         
        [JsonIgnore]
        public TCollection this[DateTime when]
        {
            get
            {
                TCollection dataPoints;
                // A missing key and a stored null are treated alike. Both get a fresh empty
                // collection, so reading the indexer adds an entry to ByTime.
                if (!ByTime.TryGetValue(when, out dataPoints) || (dataPoints == null))
                {
                    ByTime[when] = dataPoints = new TCollection();
                }
                return dataPoints;
            }
        }

        public bool HasAny()
        {
            // Because the indexer can leave empty buckets behind, checking Count alone is not
            // enough. At least one non-null, non-empty bucket must exist.
            return (ByTime.Count > 0) && ByTime.Values.Any(x => (x != null) && (x.Count > 0));
        }
    }
}
