using System;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Bit mask enum for the Inventory Report parameters displayed on the Overview and Details tab
    /// Expected usage: 
    /// API user should set the parameter of its own interest, as in a bit flag
    /// Returned enum value can be changed to string and sent back to API client
    /// </summary>
    [Flags]
    public enum InventoryParameters
    {
        /// <summary>
        /// Serial Number
        /// </summary>
        SerialNumber = 0x0001,

        /// <summary>
        /// System Name
        /// </summary>
        SystemName = 0x0002,

        /// <summary>
        /// Product Name
        /// </summary>
        ProductName = 0x0004,

        /// <summary>
        /// Capacity in Weight
        /// </summary>
        Capacity = 0x0008,

        ///<summary>
        ///Status
        ///</summary>
        Status = 0x0010,

        ///<summary>
        ///Current Reading
        ///</summary>
        CurrentReading = 0x0020,

        ///<summary>
        ///Previous Reading
        ///</summary>
        PreviousReading = 0x0040,

        ///<summary>
        ///Number of Refills
        ///</summary>
        NumberOfSlugs = 0x0080,

        ///<summary>
        ///Total Usage, valid dates are required
        ///</summary>
        TotalUsage = 0x0100,

        ///<summary>
        ///Average Usage, valid dates are required
        ///</summary>
        AverageUsage = 0x0200,

        /// <summary>
        /// Average usage uptil certain prior period
        /// </summary>
        AverageUsagePriorDays = 0x0400,

        /// <summary>
        /// Estimated date that the container will be empty
        /// </summary>
        DateToEmpty = 0x0800,

        ///<summary>
        ///Targeted Usage
        ///</summary>
        TargetUsage = 0x1000,

        ///<summary>
        ///Target Usage percent = Average Usage / Target Usage
        ///</summary>
        TargetUsagePercent = 0x2000,

        ///<summary>
        ///Year-To-Date Total, Only valid for Year 2017.
        ///</summary>
        YTDTotal = 0x4000,

        /// <summary>
        /// Predicted annual usage
        /// </summary>
        PredictedAnnualUsage = 0x8000,

        /// <summary>
        /// Items Last Refill Reading  
        /// </summary>
        LastRefillReading = 0x10000,


        /// <summary>
        /// All parameters returned, except those need extra parameters.
        /// </summary>
        AllParameters =
            SerialNumber | SystemName | ProductName | Capacity | Status | CurrentReading | PreviousReading |
            NumberOfSlugs
            | TotalUsage | AverageUsage | AverageUsagePriorDays | DateToEmpty | TargetUsage | TargetUsagePercent |
            YTDTotal | PredictedAnnualUsage | LastRefillReading
    }
}
