/*
 * Groups Ts with lists of Measurments and UniversalTag entries. Neither list is created by
 * default, so both may be null.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class DataValues
    {
        public string Ts { get; set; }
        public List<Measurments> Meas { get; set; }
        public List<UniversalTag> Tags { get; set; }
    }
}
