/*
 * How a limit threshold is expressed: Absolute 1, RelativePercent 2 and RelativeNumber 3, matching
 * NumberType's values and display text.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Kpi
{
    public enum LimitThresholdType
    {
        #region Limit Threshold Type
        [Description("Absolute")]
        Absolute = 1,
        [Description("Relative Percent")]
        RelativePercent = 2,
        [Description("Relative Number")]
        RelativeNumber = 3,
        #endregion
    }
}
