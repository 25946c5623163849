/*
 * Wraps CurrencyEntity, passing constructor arguments straight to the base.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Model.Currency
{
    public class Currency : Entity.Currency.CurrencyEntity
    {
        public Currency() { }
        public Currency(string currencyCode, string name, string symbol) : base(currencyCode, name, symbol) { }
        /// <summary>
        /// Hides the inherited UnitName; reads through CurrencyEntity still get the base value.
        /// </summary>
        public static new string UnitName = "Currency";
    }
}
