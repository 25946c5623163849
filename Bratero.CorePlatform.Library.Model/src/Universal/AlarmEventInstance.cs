/*
 * Describes one entry in AlarmEventContent, made of plain settable properties. It has two lists of
 * UniversalTag values, several nullable integers and a nullable bool. No defaults are set, so both
 * lists stay null until assigned.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class AlarmEventInstance
    {
        public string Ts { get; set; }
        public int Code { get; set; }
        public bool S { get; set; }
        public string A { get; set; }
        public string T { get; set; }
        public string Addl { get; set; }
        public List<UniversalTag> I { get; set; }
        public List<UniversalTag> O { get; set; }
        public string DTag { get; set; }
        public int? DRid { get; set; }
        public int? DScid { get; set; }
        public bool? N { get; set; }
    }
}
