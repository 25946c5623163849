namespace Bratero.EnvisionPlatform.Library.Entity.Tco
{
    /// <summary>
    /// Entity class holding a currency of the TCO model: the CybeDor currency entity (code, name,
    /// symbol) under the Envision entity namespace.
    /// </summary>
    public class CurrencyEntity : Bratero.CybeDor.Azure.Core.Library.Entity.Currency.CurrencyEntity
    {
        public CurrencyEntity()
        {
        }

        public CurrencyEntity(string currencyCode, string name, string symbol) : base(currencyCode, name, symbol)
        {
        }
    }
}
