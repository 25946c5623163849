namespace Bratero.CorePlatform.Library.Entity.Currency
{
    /// <summary>
    /// Currency code, name and symbol, with no rate attached: the CybeDor currency entity under the
    /// CorePlatform name that 005 and 018 use.
    /// </summary>
    public class CurrencyEntity : Bratero.CybeDor.Azure.Core.Library.Entity.Currency.CurrencyEntity
    {
        public CurrencyEntity() { }

        public CurrencyEntity(string currencyCode, string name, string symbol) : base(currencyCode, name, symbol) { }
    }
}
