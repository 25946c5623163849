using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Wfi
{
    /// <summary>
    /// This entity class is used to for getting the Max Recalculation days for each input.
    /// </summary>
    public class MaxRecalculationDays
    {
        public string Id { get; set; }
        /// <summary>
        /// Pairs of input name and maximum day count; pairs are kept in order and duplicate keys
        /// are allowed.
        /// </summary>
        public List<KeyValuePair<string, int>> Recalculation { get; set; }
    }
}
