/*
 * Models a crude blend as a list of named blending scenarios, an overall result and an optional
 * stability figure. BlendingScenario extends BlendDetail, so each scenario holds the same values
 * as the overall result plus an Id and a Name.
 */
using Bratero.CorePlatform.Library.Model.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bratero.CorePlatform.Library.Model.CrudeFlex
{
    public class Blend
    {
        public List<BlendingScenario> BlendingScenarios { get; set; }
        public BlendDetail OverallBlendingScenario { get; set; }
        public double? BlendStability { get; set; }

        }

    public class BlendDetail
    {
        public double? AFValue { get; set; }
        public double? SFValue { get; set; }
        public double? NCSV { get; set; }
        /// <summary>
        /// A float, while the other values are doubles.
        /// </summary>
        public float? BlendPercentageValue { get; set; }
    }
    public class BlendingScenario : BlendDetail
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
