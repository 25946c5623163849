namespace Bratero.CybeDor.Azure.Core.Library.Model.Currency
{
    using System;
    using Entity.Currency;

    /// <summary>Defines the set of USD exchange rate values for a currency.</summary>
    public class CurrencyAndExchangeRate : CurrencyAndExchangeRateEntity
    {
        /// <summary>Initializes a new instance of the <see cref="CurrencyAndExchangeRate"/> class.</summary>
        public CurrencyAndExchangeRate()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="CurrencyAndExchangeRate"/> class.</summary>
        /// <param name="currencyCode">Unique 3 character code for the currency.</param>
        /// <param name="name">Local name given to the currency.</param>
        /// <param name="symbol">Symbol for the currency.</param>
        /// <param name="dataRecievedOn">UTC date/time the exchange rate data was recevied or created.</param>
        /// <param name="dataValidTill">UTC date/time the exchange rate data is valid until.</param>
        /// <param name="rateFactor">Conversion value from U.S. Dollars to Something, for the Currency Code.</param>
        public CurrencyAndExchangeRate(string currencyCode, string name, string symbol, DateTime dataRecievedOn, DateTime dataValidTill, double rateFactor)
            : base(currencyCode, name, symbol, dataRecievedOn, dataValidTill, rateFactor)
        {
            // Intentionally empty.
        }
    }
}
