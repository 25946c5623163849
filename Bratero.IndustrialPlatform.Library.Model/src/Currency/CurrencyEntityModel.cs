using Bratero.CorePlatform.Library.Entity.Currency;

namespace Bratero.IndustrialPlatform.Library.Model.Currency;

/// <summary>
/// Model (POCO object) of CurrencyEntity.
/// </summary>
public class CurrencyEntityModel : CurrencyEntity
{
    /// <summary>
    /// Simple constructor
    /// 
    /// Initializes all prop to their base type or string.Empty
    /// </summary>
    public CurrencyEntityModel()
    { }

    /// <summary>
    /// Full constructor
    /// </summary>
    /// <param name="currencyCodeId">Currency Code ID.</param>
    /// <param name="currencyname">Currency's local name.</param>
    /// <param name="symbol">Symbol for currency.</param>
    public CurrencyEntityModel(string currencyCodeId, string currencyname, string symbol)
    {
        // Sets the inherited members directly after the base's parameterless constructor has run.
        base.CurrencyCode = currencyCodeId;
        base.Name = currencyname;
        base.Symbol = symbol;
    }
}
