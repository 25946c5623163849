/*
 * Holds a PegCount for one category, component and resource at a timestamp. The constructor takes
 * category and component as ints and casts them to CoreCategory and CoreComponent without range
 * checks.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Core.Pipeline.Instrumentation;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Pipeline
{
    public class ThroughputEntity
    {
        public DateTime Timestamp { get; set; }
        public CoreCategory Category { get; set; }
        public CoreComponent Component { get; set; }

        [StringLength(64)]
        public string Resource { get; set; }

        public int PegCount { get; set; }


        public ThroughputEntity() { }

        public ThroughputEntity(DateTime timestamp, int category, int component, string resource, int pegCount)
        {
            Timestamp = timestamp;
            Category = (CoreCategory)category;
            Component = (CoreComponent)component;
            Resource = resource;
            PegCount = pegCount;
        }
    }
}
