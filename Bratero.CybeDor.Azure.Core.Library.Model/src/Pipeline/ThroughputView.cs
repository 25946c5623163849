/*
 * Throughput view model with no members of its own; unlike the plain throughput model it also
 * takes category and component names, and both constructors pass their arguments to the entity
 * base unchanged.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Model.Pipeline
{
    using System;

    using Bratero.CybeDor.Azure.Core.Library.Entity.Pipeline;

    public class ThroughputView : ThroughputViewEntity
    {
        public ThroughputView() : base()
        {
            // Nothing to do here
        }

        public ThroughputView(DateTime timestamp, int category, string categoryName, int component, string componentName, string resource, int pegCount) : base(timestamp, category, categoryName, component, componentName, resource, pegCount)
        {
            // Nothing to do here
        }
    }
}
