namespace Bratero.IndustrialPlatform.Library.Base.Crm
{
    /// <summary>
    /// Values from MSCRM annual savings type mapping
    /// </summary>
    public enum CmvAnnualSavingsType
    {
        ///<Summary>
        ///Cost Savings
        ///</Summary>
        [System.ComponentModel.Description("Cost Savings")]
        Cost_Savings = 402300000,
        ///<Summary>
        ///Cost Avoidance
        ///</Summary>
        [System.ComponentModel.Description("Cost Avoidance")]
        Cost_Avoidance = 402300001,
        ///<Summary>
        ///Revenue Improvement
        ///</Summary>
        [System.ComponentModel.Description("Revenue Improvement")]
        Revenue_Improvement = 402300002
    }
}
