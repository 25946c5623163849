/*
 * Generic storage envelope that wraps a payload of type T with an id, a partition key, a
 * modification time and a document type.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Storage
{
    public class CommonCookedStorage<T>
    {
        public String id { get; set; }
        public string PartitionBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string DocumentType { get; set; }
        public T Message { get; set; }
    }
}
