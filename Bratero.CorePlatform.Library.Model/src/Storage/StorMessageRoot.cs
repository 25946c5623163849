/*
 * Storage document root: an id, a numeric partition key and the list of measures.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Storage
{
    public class StorMessageRoot
    {
        public String id { get; set; }
        public Int64 PartitionBy { get; set; }
        public List<StorMeasureValue> measures { get; set; }
    }
}
