/*
 * Throughput model with no members of its own; both constructors pass their arguments to the
 * entity base unchanged, the second passing timestamp, category, component, resource and peg
 * count.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Model.Pipeline
{
    using System;

    using Bratero.CybeDor.Azure.Core.Library.Entity.Pipeline;

    public class Throughput : ThroughputEntity
    {
        public Throughput() : base()
        {
        }

        public Throughput(DateTime timestamp, int category, int component, string resource, int pegCount) : base(timestamp, category, component, resource, pegCount)
        {
        }
    }
}
