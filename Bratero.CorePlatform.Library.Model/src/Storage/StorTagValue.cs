/*
 * A tag reading tied to measurement ids, with IsScaled defaulting to true.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Storage
{
    public class StorTagValue
    {
        public Double? Value { get; set; }
        public Int64 MIId { get; set; }
        public Int32? MId { get; set; }
        public Boolean IsScaled { get; set; } = true;
    }
}
