/*
 * Generic storage envelope that wraps a payload of type T in Message, alongside an id string and a
 * modification time.
 */
using System;
namespace Bratero.EnvisionPlatform.Library.Model.Storage
{
    public class CommonStorage<T>
    {
        public CommonStorage() { }
        public string id { get; set; }
        public DateTime ModifiedOn { get; set; }
        public T Message { get; set; }
    }
}
