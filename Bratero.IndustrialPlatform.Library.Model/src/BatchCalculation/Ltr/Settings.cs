/*
 * Holds distribution ranges and a string-keyed map of enabled flags. Both properties are null
 * until assigned.
 */
using Bratero.IndustrialPlatform.Library.Model.Calculations;
using System.Collections.Generic;


namespace Bratero.IndustrialPlatform.Library.Model.BatchCalculation.Ltr
{
    public class Settings
    {
        public List<DistributionRange> DistributionRanges { get; set; }
        public Dictionary<string, bool> EnabledSystemTypes { get; set; }

    }
}
