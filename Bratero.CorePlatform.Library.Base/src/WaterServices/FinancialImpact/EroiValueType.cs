namespace Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

using System.ComponentModel;

/// <summary>
/// EROI Value Types  Ex Air,Target,Water.
/// </summary>
public enum EroiValueType
{
    /// <summary>
    /// Air
    /// </summary>
    [Description("Air")] 
    Air = 1,

    /// <summary>
    /// Asset Management
    /// </summary>
    [Description("Capacity - Asset Protection")] 
    Assets = 2,
    
    /// <summary>
    /// Chemistry/Product - Productivity
    /// </summary>
    [Description("Productivity - Chemistry/Product")]  
    ProductivityChemistryOrProduct = 3,
    
    /// <summary>
    /// Electricity
    /// </summary>
    [Description("Electrical Energy")] 
    ElectricalEnergy = 4,
    
    /// <summary>
    /// Food Safety
    /// </summary>
    [Description("Food Safety")]   
    FoodSafety = 5,
    
    /// <summary>
    /// Product Quality
    /// </summary>
    [Description("Quality - Product")]       
    ProductQuality = 6,
    
    /// <summary>
    /// Productivity
    /// </summary>
    [Description("Productivity - Labor")]       
    Productivity = 7,
    
    /// <summary>
    /// Profitability
    /// </summary>
    [Description("Profitability")]  
    Profitability = 8,
    
    /// <summary>
    /// Plant\Location - Productivity
    /// </summary>
    [Description("Productivity - Plant/Location")]  
    ProductivityPlantOrLocation = 9,

    /// <summary>
    /// Safety
    /// </summary>
    [Description("Safety")]   
    Safety = 10,

    /// <summary>
    /// Thermal Energy
    /// </summary>
    [Description("Thermal Energy")] 
    ThermalEnergy = 11,
    
    /// <summary>
    /// Waste
    /// </summary>
    [Description("Waste - Solid")]  
    Waste = 12,
    
    /// <summary>
    /// Water
    /// </summary>
    [Description("Water")] 
    Water = 13,
    
    /// <summary>
    /// Air Quality
    /// </summary> 
    [Description("Waste - Air Emissions")]  
    AirQuality = 14,

    /// <summary>
    /// Brand Protection
    /// </summary>
    [Description("Brand - Protection")]   
    BrandProtectionOrEnhancement = 15,

    /// <summary>
    /// Compliance
    /// </summary>
    [Description("Compliance -Regulatory/Industry")]  
    ComplianceRegulatoryOrIndustry = 16,

    /// <summary>
    /// Reliability
    /// </summary>
    [Description("Capacity - Reliability")]   
    Reliability = 17,
    
    /// <summary>
    /// Safety 
    /// </summary>
    [Description("Safety - Water")]  
    SafetyWater = 18,

    /// <summary>
    /// Raw Materials - Productivity
    /// </summary>
    [Description("Productivity - Raw Materials")]
    ProductivityRawMaterials = 20,

    [Description("Process - Alkalinity Exhaust")]
    Process_AlkalinityExhaust = 21,

    [Description("Annual Savings")]
    AnnualSavings = 22,

    [Description("Annual Savings Goal")]
    AnnualSavingsGoal = 23,

    [Description("Cost Reduction")]
    CostReduction = 24
}
