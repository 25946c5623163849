/*
 * Values run from 402300000 to 402300002, so a default zero matches no member; each Description is
 * the type name and member name joined by an underscore.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.TVD
{
    public enum SavingCategoryType
    {
        [Description("SavingCategoryType_CostSavings")]
        CostSavings = 402300000,

        [Description("SavingCategoryType_CostAvoidance")]
        CostAvoidance = 402300001,

        [Description("SavingCategoryType_RevenueImprovement")]
        RevenueImprovement = 402300002
    }
}
