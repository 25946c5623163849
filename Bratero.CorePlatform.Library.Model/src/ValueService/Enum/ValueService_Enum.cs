/*
 * Enumerations for value service records: source application, status, stage, type and savings
 * category. Members of the source application and stage enums carry Description attributes whose
 * text matches their names.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Model.ValueService.Enum
{
    public enum ValueService_SourceApplication
    {
        [Description("CRM")]
        CRM = 1,
        [Description("Recommendation")]
        Recommendation = 2
    }

    public enum ValueService_Status
    {
        Active = 1,
        Inactive = 2
    }

    public enum ValueService_Stage
    {
        /// <summary>
        /// Stage numbering starts at zero, so a default-initialized ValueService_Stage value is
        /// Identified.
        /// </summary>
        [Description("Identified")]
        Identified  = 0,
        [Description("Approved")]
        Approved = 1,
        [Description("InProgress")]
        InProgress = 2,
        [Description("Implemented")]
        Implemented = 3,
        [Description("SignOff")]
        SignOff = 4,
        [Description("Open")]
        Open = 5, 
        [Description("Closed")]
        Closed = 6,
        [Description("Deferred")]
        Deferred = 7
    }

    public enum ValueService_Type
    {
        Manual = 1,
        Predicted = 2,
        Auto = 3
    }

    public enum ValueService_SavingsCategoryType
    {
        /// <summary>
        /// Numbering starts at zero here, so CostSavings is the default value.
        /// </summary>
        CostSavings = 0,
        CostAvoidance = 1,
        Profitability = 2
    }
}
