/*
 * Kinds of measurement limit, with UnknownLimit as the zero default and display text held in each
 * member's Description attribute.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum MeasurementLimitType
    {
        #region Limit types
        [Description("Unknown Limit")]
        UnknownLimit = 0,
        [Description("Performance")]
        Performance = 1,
        [Description("Health")]
        Health = 2,
        [Description("Treatment")]
        Treatment = 3
        #endregion
    }
}
