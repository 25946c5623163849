/*
 * Number kinds 1 to 3, sharing values and display text with LimitThresholdType, so an int cast
 * between them keeps the same name; zero matches none.
 */
using System.ComponentModel;
namespace Bratero.CorePlatform.Library.Base.Limits
{
    public enum NumberType
    {
        #region Number Type
        [Description("Absolute")]
        Absolute = 1,
        [Description("Relative Percent")]
        RelativePercent = 2,
        [Description("Relative Number")]
        RelativeNumber = 3
        #endregion
    }
}
