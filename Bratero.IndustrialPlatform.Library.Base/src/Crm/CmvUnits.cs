/*
 * Gives each unit a fixed integer code starting at 806460000. The codes skip some numbers and do
 * not follow declaration order (806460012 comes before 806460008), so match members by value,
 * never by position.
 */
namespace Bratero.IndustrialPlatform.Library.Base.Crm
{
    /// <summary>
    /// Enum containing the list of Units
    /// </summary>
    public enum CmvUnits
    {
        Water_Gallons = 806460000,
        Water_M3 = 806460001,
        Energy_kWh = 806460002,
        Energy_BTUs = 806460003,
        Waste_Metric_Tons = 806460004,
        Waste_Lbs = 806460005,
        /// <summary>
        /// Assets and _Years_of_Asset_Life share 806460006, so they compare equal, and turning that
        /// number back into a name gives only one of them.
        /// </summary>
        Assets = 806460006,
        _Years_of_Asset_Life = 806460006,
        Air_CO2e_Metric_Tons = 806460007,
        Air_CO2e_Standard_Tons = 806460012,
        Productivity_labor_Hours = 806460008,
        Chemistry_Lbs = 806460009,
        Chemistry_kgs = 806460010,
        Chemistry_Metric_Tons = 806460011,
        Energy_GJs = 806460013,
        US_Tons=806460017,
        Kilograms=806460027,
        ProductivityProductionHours = 806460016,
        Productivity_Raw_Materials_Metric_Tons=806460018
    }
}
