/*
 * Extends the throughput record with display names for the category and the component, so each
 * enum value travels with a text label. The constructor casts the int codes without range checks
 * and does not compare the names with the enum values, so a mismatched pair is kept as given.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Core.Pipeline.Instrumentation;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Pipeline
{
    public class ThroughputViewEntity
    {
        public DateTime Timestamp { get; set; }

        public CoreCategory Category { get; set; }

        [StringLength(64)]
        public string CategoryName { get; set; }

        public CoreComponent Component { get; set; }

        [StringLength(64)]
        public string ComponentName { get; set; }

        [StringLength(64)]
        public string Resource { get; set; }

        public int PegCount { get; set; }


        public ThroughputViewEntity() { }

        public ThroughputViewEntity(DateTime timestamp, int category, string categoryName, int component, string componentName, string resource, int pegCount)
        {
            Timestamp = timestamp;
            Category = (CoreCategory)category;
            CategoryName = categoryName;
            Component = (CoreComponent)component;
            ComponentName = componentName;
            Resource = resource;
            PegCount = pegCount;
        }
    }
}
