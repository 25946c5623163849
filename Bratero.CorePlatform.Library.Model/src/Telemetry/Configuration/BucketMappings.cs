/*
 * Plain holder that pairs a context point type and subtype with a list of measurement bucket
 * mappings for its ports.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    public class BucketMappings
    {
        public int ContextPointTypeId { get; set; }

        public int ContextPointSubTypeId { get; set; }
        public List<MeasurementBucketMapping> PortMeasurements { get; set; }
    }
}
