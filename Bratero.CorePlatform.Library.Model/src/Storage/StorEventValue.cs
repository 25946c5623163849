/*
 * Stored event entry: a date, ids, an optional code, text, state and type, with input and output
 * tag values in separate lists. Code, InLimit and Notify are nullable, so an absent value differs
 * from zero or false.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Storage
{
    public class StorEventValue
    {
        public DateTime EDate { get; set; }
        public Int64 EId { get; set; }
        public Int64 EIId { get; set; }
        public Int32? Code { get; set; }
        public String Text { get; set; }
        public String Info { get; set; }
        public List<StorTagValue> ITags { get; set; }
        public List<StorTagValue> OTags { get; set; }
        public String State { get; set; }
        public String Type { get; set; }
        public Double? InLimit { get; set; }
        public String DTag { get; set; }
        public Boolean? Notify { get; set; }
    }
}
