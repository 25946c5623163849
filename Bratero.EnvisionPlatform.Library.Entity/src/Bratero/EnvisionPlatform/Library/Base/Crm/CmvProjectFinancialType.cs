namespace Bratero.EnvisionPlatform.Library.Base.Crm
{
    /// <summary>
    /// Savings category of a CRM (CMV) project financial entry. The numbers are those of the CRM
    /// option set (IndustrialPlatform Base.Crm.CmvProjectFinancialType) for the same categories:
    /// Energy is its electrical energy, ETCostSaving its thermal energy. MiscOperationalCosts has no
    /// counterpart there and follows the last number.
    /// </summary>
    public enum CmvProjectFinancialType
    {
        Water = 806460001,
        Energy = 806460002,
        Waste = 806460003,
        Asset = 806460004,
        AirQuality = 806460005,
        Productivity = 806460006,
        Profitability = 806460007,
        ReducedCost = 806460008,
        ETCostSaving = 806460012,
        MiscOperationalCosts
    }
}
