/*
 * Holds a nullable V plus a FailSafeAction list that is not created by default.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class Ovr
    {
        public double? V { get; set; }
        public List<FailSafeAction> FailSafeActions { get; set; }
    }
}
