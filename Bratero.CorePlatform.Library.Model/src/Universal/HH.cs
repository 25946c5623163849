/*
 * Holds one limit band with value, bounds, ratio, action and a FailSafeAction list. Notify
 * defaults to true, and the list is not created, so it starts null.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class HH
    {
        public double? V { get; set; }
        public double? Max { get; set; }
        public double? Min { get; set; }
        public bool? Enabled { get; set; }
        public double? Ratio { get; set; }
        public string Action { get; set; }
        public bool Notify { get; set; } = true;
        public bool? NonEditable { get; set; }
        public List<FailSafeAction> FailSafeActions { get; set; }
    }
}
