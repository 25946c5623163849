/*
 * Currency model that adds no data of its own to CurrencyEntity and exposes one shared default
 * instance.
 */
namespace Bratero.EnvisionPlatform.Library.Model.DimensionalUnit
{
    using Bratero.EnvisionPlatform.Library.Entity.Tco;

    public class Currency : CurrencyEntity
    {
        public Currency()
        {
        }

        public Currency(string currencyCode, string name, string symbol) : base(currencyCode, name, symbol)
        {
        }

        /// <summary>
        /// The same instance is returned on every access; only Name is set, so code and symbol keep
        /// their parameterless-constructor values.
        /// </summary>
        public static Currency DefaultCurrency { get; } = new Currency { Name = "US-Dollar" };
    }
}
