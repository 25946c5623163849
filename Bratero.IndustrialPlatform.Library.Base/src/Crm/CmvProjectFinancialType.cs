namespace Bratero.IndustrialPlatform.Library.Base.Crm
{
    /// <summary>
    /// Values are fixed CRM option set codes and skip some numbers, such as 806460013, 806460015,
    /// 806460017 and 806460018. A new member must use the exact CRM code, not the next free number,
    /// or a cast from a CRM value will produce an undefined member. The remarks repeat each code,
    /// so a changed value must be updated in both places. Member names such as Profibitality and
    /// Termal_Energy are part of the public name, so renaming them changes any text form written
    /// from this enum.
    /// </summary>
    public enum CmvProjectFinancialType
    {
        ///<Summary>
        ///Safety
        ///</Summary>
        ///<remarks>
        ///806460000
        ///</remarks>
        Safety = 806460000,
        ///<Summary>
        ///Water
        ///</Summary>
        ///<remarks>
        ///806460001
        ///</remarks>
        Water = 806460001,
        ///<Summary>
        ///Electrical_Energy
        ///</Summary>
        ///<remarks>
        ///806460002
        ///</remarks>
        Electrical_Energy = 806460002,
        ///<Summary>
        ///Waste
        ///</Summary>
        ///<remarks>
        ///806460003
        ///</remarks>
        Waste = 806460003,
        ///<summary>
        ///Assets
        ///</summary>
        ///<remarks>
        ///806460004
        ///</remarks>
        Assets = 806460004,
        ///<summary>
        ///Air
        ///</summary>
        ///<remarks>
        ///806460005
        ///</remarks>
        Air = 806460005,
        ///<summary>
        ///Productivity
        ///</summary>
        ///<remarks>
        ///806460006
        ///</remarks>
        Productivity = 806460006,
        ///<summary>
        ///Profibitality
        ///</summary>
        ///<remarks>
        ///806460007
        ///</remarks>
        Profibitality = 806460007,
        ///<summary>
        ///Reduced_Cost
        ///</summary>
        ///<remarks>
        ///806460008
        ///</remarks>
        Reduced_Cost = 806460008,
        ///<summary>
        ///Chemistry
        ///</summary>
        ///<remarks>
        ///806460009
        ///</remarks>
        Chemistry = 806460009,
        ///<summary>
        ///FoodSafety
        ///</summary>
        ///<remarks>
        ///806460010
        ///</remarks>
        FoodSafety = 806460010,
        ///<summary>
        ///ProductQuality
        ///</summary>
        ///<remarks>
        ///806460011
        ///</remarks>
        ProductQuality = 806460011,
        ///<summary>
        ///Termal_Energy
        ///</summary>
        ///<remarks>
        ///806460012
        ///</remarks>
        Termal_Energy = 806460012,
        ///<summary>
        ///Reliability
        ///</summary>
        ///<remarks>
        ///806460014
        ///</remarks>
        Reliability = 806460014,
        ///<summary>
        ///Compliance
        ///</summary>
        ///<remarks>
        ///806460016
        ///</remarks>
        Compliance = 806460016,
        ///<summary>
        ///Productivity_Raw_Materials
        ///</summary>
        ///<remarks>
        ///806460019
        ///</remarks>
        Productivity_Raw_Materials = 806460019,
        ///<summary>
        ///PerformanceOptimization (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        PerformanceOptimization = 806460020,
        ///<summary>
        ///BillToReportAudit (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        BillToReportAudit = 806460021,
        ///<summary>
        ///BillToReconciliation (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        BillToReconciliation = 806460022,
        ///<summary>
        ///RecoveryEnergy (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        RecoveryEnergy = 806460023,
        ///<summary>
        ///UtilityOptimization (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        UtilityOptimization = 806460024,
        ///<summary>
        ///RecoveryWater (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        RecoveryWater = 806460025,
        ///<summary>
        ///CapitalAvoidance (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        CapitalAvoidance = 806460026,
        ///<summary>
        ///CostAvoidance (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        CostAvoidance = 806460027,
        ///<summary>
        ///ProductivityGain (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        ProductivityGain = 806460028,
        ///<summary>
        ///AssetTurns (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        AssetTurns = 806460029,
        ///<summary>
        ///WaterRecoveryRevenue (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        WaterRecoveryRevenue = 806460030,
        ///<summary>
        ///WaterReuseRevenue (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        WaterReuseRevenue = 806460031,
        ///<summary>
        ///ProductDepositRevenue (eROI financial chart category; code chosen after the CRM codes above)
        ///</summary>
        ProductDepositRevenue = 806460032
    }
}
